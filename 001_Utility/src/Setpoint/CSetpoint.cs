/*
 * Keeps device setpoints as named, editable values and writes keyed collections to XML and back.
 * CCollectionBase and CCollection<T> wrap NameObjectCollectionBase so entries can be reached by
 * key or position. A CSetpoint pairs an edited Value with the last DeviceValue, plus limits, scale
 * and optional alternate settings. CSetpoints groups setpoints and CSetpointsSet groups the
 * groups; both pass copy, load and alternate-selection calls down, matching entries by ID.
 * CXMLObjectManager is one shared instance that writes a collection tree by runtime type and
 * rebuilds it, using factories registered per element name for other types.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Xml;

namespace Setpoint
{
    //Collection base
    public class CCollectionBase : System.Collections.Specialized.NameObjectCollectionBase
    {
        public CCollectionBase()
        {

        }

        public CCollectionBase(int N)
            : base(N)
        {


        }

        /// <summary>
        /// Add goes through BaseSet, which replaces the first entry with that key or appends one if
        /// there is none; Put uses BaseAdd, which always appends, so Put can create duplicate keys
        /// that the string indexer never reaches past the first.
        /// </summary>
        public object Add(string key, object obj)
        {
            BaseSet(key, obj);
            return obj;
        }

        public object Put(string key, object obj)
        {
            BaseAdd(key, obj);
            return obj;
        }

        public string GetKey(int index)
        {
            return BaseGetKey(index);
        }

        public object this[int index]
        {
            get { return BaseGet(index); }
            set { BaseSet(index, value); }
        }

        public object this[string key]
        {
            get { return BaseGet(key); }
            set { BaseSet(key, value); }
        }

        public CCollectionBase GetCollection(string key)
        {
            return (CCollectionBase)BaseGet(key);
        }

        public string[] AllKeys
        {
            get { return BaseGetAllKeys(); }
        }

        public object[] AllValues
        {
            get { return BaseGetAllValues(); }
        }

        public void Remove(string key)
        {
            BaseRemove(key);
        }

        public void Remove(int index)
        {
            BaseRemoveAt(index);
        }

        public void Clear()
        {
            BaseClear();
        }

        /// <summary>
        /// Yields the stored values in position order, so foreach sees the objects rather than
        /// their keys.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return BaseGet(i);
        }

        public virtual string XMLTag
        {
            get { return "SETs"; }
        }

        /// <summary>
        /// Copies by key through BaseSet, so keys already present are overwritten and new ones
        /// appended; the values are shared, not cloned.
        /// </summary>
        public void CopyFrom(CCollectionBase collection)
        {
            for (int i = 0; i < collection.Count; i++)
                BaseSet(collection.GetKey(i), collection[i]);
        }
    }

    public class CCollection<T> : CCollectionBase, System.Collections.Generic.IEnumerable<T>
    {

        public CCollection()
        {

        }

        public CCollection(int N)
            : base(N)
        {
            
        }
        
        public T Add(string key, T obj)
        {
            BaseSet(key, obj);
            return obj;
        }

        public T Put(string key, T obj)
        {
            BaseAdd(key, obj);
            return obj;
        }

        public T this[int index]
        {
            // A missing key yields null for reference types, which callers such as
            // SelectAlternateSetpoint test for.
            get { return (T)BaseGet(index); }
            set { BaseSet(index, value); }
        }

        public T this[string key]
        {
            get { return (T)BaseGet(key); }
            set { BaseSet(key, value); }
        }

        new public System.Collections.Generic.IEnumerator<T> GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return (T)BaseGet(i);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return base.GetEnumerator();
        }
    }

	/// <summary>
	/// A setpoint class to implement individual setpoint operations
	/// </summary>
	public class CSetpoint
	{		
		/// <summary>
		/// m_DeviceValue is the value last read from or committed to the device and m_Value the
		/// edited one; IsChanged compares them, while ResetValue and StoreValue copy one onto the
		/// other.
		/// </summary>
		protected int m_DeviceValue;
		protected int m_Value;
		protected CSetpoint m_Next;
		protected CSetpoint m_Previous;

		//Storing protected information from device
		protected string m_ID;
		protected int m_Register;
		protected int m_Min;
		protected int m_Max;		
		protected int m_Scale;
		protected int m_Increment;
		protected string m_Type;
		protected int m_Attribute;
		protected string m_AlternateName;
		protected CSetpoints m_Setpoints;		
		protected bool m_bForceChange;
		protected string m_Unit;

		public Setpoint_Event OnSetpointChanged;

		public object Tag;

		public CSetpoint()
		{
			m_Min = 0;
			m_Max = 0xFFFF;			
			m_Scale = 1;
			m_Increment = 1;
			m_Attribute = 0;
			m_AlternateName = null;
			m_Type = null;
			m_bForceChange = false;
			m_Unit = "";
		}

		public string ID
		{
			get { return m_ID; }
			set { m_ID = value; }
		}

		public int Max
		{
			get { return m_Max; }
			set { m_Max = value; }
		}

		public int Min
		{
			get { return m_Min; }
			set { m_Min = value; }
		}

		public int Scale
		{
			get { return m_Scale; }
			set { m_Scale = value; }
		}

		public int Register
		{
			get { return m_Register; }
			set { m_Register = value; }
		}

		public int Increment
		{
			get { return m_Increment; }
			set { m_Increment = value; }
		}

		public int Attribute
		{
			get { return m_Attribute; }
			set { m_Attribute = value; }
		}

		public string Type
		{
			get { return m_Type; }
			set { m_Type = value; }
		}

		public string AlternateName
		{
			get { return m_AlternateName; }
			set { m_AlternateName = value; }
		}

		public CSetpoints Setpoints
		{
			get { return m_Setpoints; }
			set { m_Setpoints = value; }
		}

		public string Unit
		{
			get { return m_Unit; }
			set { m_Unit = value; }
		}

		public CSetpoint Previous
		{
			get { return m_Previous; }
			set { m_Previous = value; }
		}

		public CSetpoint Next
		{
			get { return m_Next; }
			set { m_Next = value; }
		}

		/// <summary>
		/// Attribute bits work as negative flags: bit 0 set means not readable, bit 1 not writable,
		/// bit 4 no validation. CanBeIgnored holds only when bits 0 and 1 are both set, e.g.
		/// Attribute 3.
		/// </summary>
		public bool CanRead
		{
			get { return (Attribute & 0x1) == 0; }
			set 
			{
				if (value)
					m_Attribute &= ~0x1;
				else
					m_Attribute |= 0x1;
			}
		}

		public bool CanWrite
		{
			get { return (Attribute & 0x2) == 0; }
			set 
			{
				if (value)
					m_Attribute &= ~0x2;
				else
					m_Attribute |= 0x2;
			}
		}

		public bool CanValidate
		{
			get { return ((Attribute & 0x10) == 0); }
		}

		public bool CanBeIgnored
		{
			get { return ((Attribute & 0x3) == 0x3); }
		}

		/// <summary>
		/// Only the four limits are set; other fields keep the language defaults, such as a null
		/// Unit.
		/// </summary>
		public CSetpoint(int min, int max, int scale, int increment)
		{
			Min = min;
			Max = max;
			Scale = scale;
			Increment = increment;
		}

		public bool ForceChange
		{
			get { return m_bForceChange; }
			set { m_bForceChange = value; }
		}

		public int DeviceValue
		{
			get { return m_DeviceValue; }
			// Assigning DeviceValue also overwrites the edited value and clears ForceChange, so
			// the setpoint reads as unchanged; ChangeDeviceValue moves only the device side, so
			// IsChanged turns true if the two now differ.
			set { m_DeviceValue = value; m_Value = value; m_bForceChange = false; }
		}

		public void ChangeDeviceValue(int value)
		{
			m_DeviceValue = value;
		}

		public int Value
		{
			get { return m_Value; }
			set { m_Value = value; }
		}

		public bool IsValid
		{
			get { return ((m_Value >= Min) && (m_Value <= Max)); }
		}

		public bool IsChanged
		{
			get { return ((m_bForceChange) || (m_Value != m_DeviceValue)); }
		}
	
		//Load value from device
		public void LoadFromDevice(int deviceValue)
		{
			// With a negative Min the raw value is read as a signed 16-bit word: 65534 (0xFFFE)
			// becomes -2. The handler runs only when the value differs, before m_DeviceValue is
			// updated, and receives the previous device value; InitValue does the same conversion
			// without raising it.
			m_Value = (Min < 0) ? (Int16)deviceValue : deviceValue;
			if ((OnSetpointChanged != null) && (m_DeviceValue != m_Value))
				OnSetpointChanged(this, m_DeviceValue);
			m_DeviceValue = m_Value;
			m_bForceChange = false;
		}

		public void InitValue(int value)
		{
			m_Value = (Min < 0) ? (Int16)value : value;
			m_DeviceValue = m_Value;
			m_bForceChange = false;	
		}

		/// <summary>
		/// Clamps rather than rejects: with Min 0 and Max 100, 150 becomes 100 and -5 becomes 0.
		/// </summary>
		public void ValidateValue()
		{
			if (m_Value < Min)
				m_Value = Min;
			else if (m_Value > Max)
				m_Value = Max;
		}

		//Reset value to the one whitch device loaded.
		public void ResetValue()
		{
			m_Value = m_DeviceValue;
			m_bForceChange = false;			
		}

		public void StoreValue()
		{
			// Commits the edit as the new device value; listeners get the old device value and can
			// read the new one from Value.
			if ((OnSetpointChanged != null) && (m_DeviceValue != m_Value))
				OnSetpointChanged(this, m_DeviceValue);
			m_DeviceValue = m_Value;
			m_bForceChange = false;
		}

		//We store every setpoint value as Int32, when 
		//we output the value to the screen, we interpret the value into float
		public override string ToString()
		{
			if (Scale != 1)
				return ((float)m_Value / Scale).ToString(FormatString);

			return m_Value.ToString("d");
		}

		public string ToSignedString()
		{
			// Sign-extends the low 16 bits like LoadFromDevice, so 0xFFF6 with Scale 10 gives -1.0
			// here while ToString gives 6552.6.
			int value = (m_Min < 0) ? (Int16)m_Value : m_Value;
			if (Scale != 1)
				return ((float)value / Scale).ToString(FormatString);

			return value.ToString("d");
		}

		public string ToString(int value)
		{
			if (Scale != 1)
				return ((float)value / Scale).ToString(FormatString);

			return value.ToString("d");
		}

		public string FormatString
		{
			get
			{
				// Decimal places follow Scale: above 1 up to 10 gives one, up to 100 two, up to
				// 1000 three, up to 10000 four, beyond that five; 1 or less uses integer format.
				if (Scale > 10000)
					return "F5";
				else if (Scale > 1000)
					return "F4";
				else if (Scale > 100)
					return "F3";
				else if (Scale > 10)
					return "F2";
				else if (Scale > 1)
					return "F1";

				return "d";
			}
		}

		///Clone setpoint entity
		public void Clone(CSetpoint setpoint)
		{
			// Copies identity, limits and both values, then deep-copies the alternates into new
			// CSetpoint objects under the same keys; Attribute, Unit, ForceChange, the links, Tag
			// and handlers keep this instance's values.
			ID = setpoint.ID;
			m_Register = setpoint.Register;
			m_DeviceValue = setpoint.m_DeviceValue;
			Min = setpoint.Min;
			Max = setpoint.Max;
			Scale = setpoint.Scale;
			Increment = setpoint.Increment;
			Value = setpoint.Value;
			Type = setpoint.Type;
			AlternateName = setpoint.AlternateName;

			if (setpoint.Setpoints != null)
			{
				m_Setpoints = new CSetpoints();
				for (int i = 0; i < setpoint.Setpoints.Count; i++)
				{
					CSetpoint tempSetpoint = new CSetpoint();
					// Add returns the inserted setpoint, so Clone recurses into it and nested
					// alternates are copied too.
					m_Setpoints.Add(setpoint.Setpoints.GetKey(i), tempSetpoint).Clone(setpoint.Setpoints[i]);
				}
			}
		}

		/// <summary>
		/// The alternate's limits, scale, increment and name replace the current ones, and with
		/// copyValue its device and edited values too; no alternates or no such key leaves the
		/// setpoint untouched.
		/// </summary>
		public void SelectAlternateSetpoint(string selection, bool copyValue)
		{
			if (m_Setpoints == null)
				return;

			CSetpoint alternate = m_Setpoints[selection];
			if (alternate == null)
				return;

			CopySettings(alternate);
			AlternateName = alternate.AlternateName;

			if (copyValue)
			{
				m_DeviceValue = alternate.m_DeviceValue;
				Value = alternate.Value;
			}
		}

		public void CopySettings(CSetpoint setpoint)
		{
			Min = setpoint.Min;
			Max = setpoint.Max;
			Scale = setpoint.Scale;
			Increment = setpoint.Increment;
		}
	}

	public class CSetpoints : CCollection<CSetpoint>
	{
        protected CSetpointsSet m_Parent;
        protected CSetpoints m_Setpoints;

		public string ID;
		public object Tag;

		private bool m_SetpointChanged;
		public Setpoints_Event OnSetpointsChanged;
		public Setpoints_Event OnValidateSetpoints;		
		
		public Setpoints_Event OnBeforeSendSetpoints;
		public Setpoints_Event OnBeforeLoadSetpoints;
		public Setpoints_Event OnAfterSendSetpoints;
		public Setpoints_Event OnAfterLoadSetpoints;

		public CSetpoints()
		{
			ID = null;
			m_Setpoints = null;
			m_SetpointChanged = false;
		}

		public CSetpoints(int count)
			: base(count)
		{
			ID = null;
			m_Setpoints = null;
			m_SetpointChanged = false;
		}
		
		public CSetpoints SubSetpoints
		{
			get { return m_Setpoints; }
			set { m_Setpoints = value; }
		}

        public CSetpointsSet Parent
        {
            get { return m_Parent; }
            set { m_Parent = value; }
        }

		public bool IsSetpointChanged
		{
			get { return m_SetpointChanged; }
			set { m_SetpointChanged = value; }
		} 

		/// <summary>
		/// Also stamps the key as ID; CopySetpointValue, LoadSetpointDeviceValue and Contains match
		/// by that ID, so setpoints added with plain Add need ID set some other way.
		/// </summary>
		public CSetpoint AddWithID(string key, CSetpoint setpoint)
		{
			BaseSet(key, setpoint);
			setpoint.ID = key;
			return setpoint;
		}

		public CSetpoint Add(string key, CSetpoint setpoint)
		{
			base.BaseSet(key, setpoint);
			return setpoint;
		}

		public void SelectAlterSetpoint(string selection, bool copyValue)
		{
			for (int i = 0; i < Count; i++)				
				this[i].SelectAlternateSetpoint(selection, copyValue);				
		}

		public void CopySetpointValue(CSetpoints setpoints)
		{
			// Looks up each setpoint's ID as a key in the other group and copies only its edited
			// Value; setpoints without a match are left alone.
			foreach (CSetpoint s1 in this)
			{
				CSetpoint s2 = setpoints[s1.ID];
				if (s2 != null)
					s1.Value = s2.Value;
			}
		}

		public void LoadSetpointDeviceValue(CSetpoints setpoints)
		{
			foreach (CSetpoint s1 in this)
			{
				CSetpoint s2 = setpoints[s1.ID];
				// The other setpoint's edited Value becomes this one's device value, so change
				// handlers can fire and IsChanged clears.
				if (s2 != null)
					s1.LoadFromDevice(s2.Value);
			}
		}

		/// <summary>
		/// Scans the ID property, not the keys, so it can disagree with the indexer when the two
		/// differ.
		/// </summary>
		public bool Contains(string ID)
		{
			foreach (CSetpoint s1 in this)
				if (ID == s1.ID)
					return true;
			
			return false;
		}
	}

	public class CSetpointsSet : CCollection<CSetpoints>
	{
		public string ID;
		public DeviceDataSet.CSettings Settings;
		public object Tag;

		public CSetpointsSet()
		{
			Settings = new DeviceDataSet.CSettings();
		}

		public CSetpointsSet(int count)
			: base(count)
		{
			Settings = new DeviceDataSet.CSettings();
		}

		 public CSetpoints AddWithID(string key, CSetpoints setpoints)
		{
			BaseSet(key, setpoints);
			setpoints.ID = key;
			return setpoints;
		}

		public CSetpoints Add(string key, CSetpoints setpoints)
		{
			base.BaseSet(key, setpoints);
			return setpoints;
		}

		public void SelectAlterSetpoint(string selection, bool copyValue)
		{			
			for (int i = 0; i < Count; i++)			
				this[i].SelectAlterSetpoint(selection, copyValue);			
		}

		/// <summary>
		/// Matches groups by ID, then setpoints inside each group by ID; a null source does
		/// nothing.
		/// </summary>
		public void CopySetpointValue(CSetpointsSet setpointsSet)
		{
			if (setpointsSet == null)
				return;

			for (int i = 0; i < Count; i++)
			{
				CSetpoints setpoints1 = this[i];
				CSetpoints setpoints2 = setpointsSet[setpoints1.ID];
				if (setpoints2 != null)
					setpoints1.CopySetpointValue(setpoints2);				
			}
		}

		public void LoadSetpointDeviceValue(CSetpointsSet setpointsSet)
		{
			if (setpointsSet == null)
				return;

			for (int i = 0; i < Count; i++)
			{
				CSetpoints setpoints1 = this[i];
				CSetpoints setpoints2 = setpointsSet[setpoints1.ID];
				if (setpoints2 != null)
					setpoints1.LoadSetpointDeviceValue(setpoints2);					
			}
		}
	}

	public class CXMLObjectManager
	{
		private CCollection<XMLCreateObject> m_List = new CCollection<XMLCreateObject>();
		/// <summary>
		/// The single instance is made by the static constructor and reached through ObjectManager;
		/// the factory list lives on it.
		/// </summary>
		private static CXMLObjectManager m_CObjectManager;
		static CXMLObjectManager()
		{
			m_CObjectManager = new CXMLObjectManager();
		}

		public static CXMLObjectManager ObjectManager
		{
			get { return m_CObjectManager; }
		}

		/// <summary>
		/// Registration goes through Add, so registering a name again replaces the earlier factory.
		/// </summary>
		public void AddObjectCreateMethod(string key, XMLCreateObject method)
		{
			m_List.Add(key, method);
		}

		public void AddObjectCreateMethod(string key, IXMLObject obj)
		{
			m_List.Add(key, obj.CreateObject);
		}

		public void OutputObject(CCollectionBase objects, string type, string id, System.Xml.XmlTextWriter writer)
		{
			// Writes an element named type with ID, then one child per entry chosen by runtime
			// type; entries of any other type are not written. LoadObjects takes the key from the
			// first attribute, so ID has to stay first.
			writer.WriteStartElement(type);
			writer.WriteAttributeString("ID", id);

			for (int i = 0; i < objects.Count; i++)
			{
				object obj = objects[i];

				if (obj is string)
				{
					writer.WriteStartElement("STR");
					writer.WriteAttributeString("ID", objects.GetKey(i));
					writer.WriteAttributeString("V", (string)obj);
					writer.WriteEndElement();
				}
				else if (obj is string[])
				{
					writer.WriteStartElement("STRs");
					writer.WriteAttributeString("ID", objects.GetKey(i));
					string[] strs = (string[])obj;
					for (int j = 0; j < strs.Length; j++)
						writer.WriteAttributeString("S" + j.ToString(), strs[j]);
					writer.WriteEndElement();
				}
				else if (obj is Int32)
				{
					writer.WriteStartElement("INT");
					writer.WriteAttributeString("ID", objects.GetKey(i));
					writer.WriteAttributeString("V", ((int)obj).ToString());
					writer.WriteEndElement();
				}
				else if (obj is Int32[])
				{
					writer.WriteStartElement("INTs");
					writer.WriteAttributeString("ID", objects.GetKey(i));
					int[] strs = (int[])obj;
					for (int j = 0; j < strs.Length; j++)
						writer.WriteAttributeString("I" + j.ToString(), strs[j].ToString());
					writer.WriteEndElement();
				}
				else if (obj is float)
				{
					writer.WriteStartElement("FLOAT");
					writer.WriteAttributeString("ID", objects.GetKey(i));
					writer.WriteAttributeString("V", ((float)obj).ToString("g"));
					writer.WriteEndElement();
				}
				else if (obj is float[])
				{
					writer.WriteStartElement("FLOATs");
					writer.WriteAttributeString("ID", objects.GetKey(i));
					float[] strs = (float[])obj;
					for (int j = 0; j < strs.Length; j++)
						writer.WriteAttributeString("I" + j.ToString(), strs[j].ToString("g"));
					writer.WriteEndElement();
				}
				else if (obj is byte[])
				{
					writer.WriteStartElement("BYTEs");
					writer.WriteAttributeString("ID", objects.GetKey(i));
					byte[] strs = (byte[])obj;
					string value = "";
					for (int j = 0; j < strs.Length; j++)
						value += strs[j].ToString("X2");
					writer.WriteAttributeString("V", value);
					writer.WriteEndElement();
				}
				else if (obj is CCollectionBase)
					OutputObject((CCollectionBase)obj, ((CCollectionBase)obj).XMLTag, objects.GetKey(i), writer);
				else if (obj is IXMLObject)
				{
					writer.WriteStartElement(((IXMLObject)obj).XMLTag);
					writer.WriteAttributeString("ID", objects.GetKey(i));					
					((IXMLObject)obj).OutputObjects(writer);
					writer.WriteEndElement();
				}
			}

			writer.WriteEndElement();
		}

		public bool LoadObjects(CCollectionBase objects, System.Xml.XmlNode node)
		{
			// The first attribute is taken as the key whatever its name.
			string key = node.Attributes[0].Value;

			switch (node.Name)
			{
				case "SETs":
					if (node.ChildNodes != null)
					{
						// A SETs element is always rebuilt as a plain CCollectionBase, with its
						// children loaded into it recursively.
						CCollectionBase cBase = (CCollectionBase)objects.Add(key, new CCollectionBase());
						foreach (XmlNode n in node.ChildNodes)
							LoadObjects(cBase, n);
					}
					break;
				case "STRs":
					// Every attribute after the first becomes one item, trimmed for strings.
					string[] strs = new string[node.Attributes.Count - 1];
					for (int i = 0; i < strs.Length; i++)
						strs[i] = node.Attributes[i + 1].Value.Trim();
					objects.Add(key, strs);
					break;
				case "STR":
					objects.Add(key, node.Attributes[1].Value.Trim());
					break;
				case "INT":
					objects.Add(key, int.Parse(node.Attributes[1].Value));
					break;
				case "INTs":
					int[] ints = new int[node.Attributes.Count - 1];
					for (int i = 0; i < ints.Length; i++)
						ints[i] = int.Parse(node.Attributes[i + 1].Value);
					objects.Add(key, ints);
					break;
				case "FLOAT":
					objects.Add(key, float.Parse(node.Attributes[1].Value));
					break;
				case "FLOATs":
					float[] floats = new float[node.Attributes.Count - 1];
					for (int i = 0; i < floats.Length; i++)
						floats[i] = float.Parse(node.Attributes[i + 1].Value);
					objects.Add(key, floats);
					break;
				case "BYTEs":
					// Reads the hex text two digits at a time; an odd trailing digit is dropped by
					// the integer division.
					byte[] bytes = new byte[node.Attributes[1].Value.Length / 2];
					for (int i = 0; i < bytes.Length; i++)
						bytes[i] = byte.Parse(node.Attributes[1].Value.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber);
					objects.Add(key, bytes);
					break;
				default:
					// Other element names go to the factory registered for that name and
					// unregistered names are skipped; if the factory returns a collection, the
					// node's children are loaded into it.
					XMLCreateObject method = m_List[node.Name];
					if (method != null)
					{
						object obj = objects.Add(key, method(node));
						if (obj is CCollectionBase && node.ChildNodes != null)
						{
							foreach (XmlNode n in node.ChildNodes)
								LoadObjects((CCollectionBase)obj, n);
						}
					}

					break;
			}

			// Returns true in every case; bad input shows up as exceptions from parsing or
			// attribute access.
			return true;
		}
	}
}
