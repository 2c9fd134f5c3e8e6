/*
 * Binds named descriptors to one or more CSetpoint registers and turns the bound values into
 * display text. CDescriptor can read the registers as a single value, or as a 32-bit value split
 * over two 16-bit registers. It can also read them bit by bit, with bit n in register n / 16.
 * Subclasses show the value as a scaled number, as one of two strings for a single bit, or as text
 * from a lookup or index table, or expose a list of bit positions. Until a BindingSetpoint
 * overload is called, reads give 0, false or empty text.
 */
using System;
using System.Windows.Forms;
using Setpoint;

namespace Description
{
	public class CDescriptor
	{
		protected string m_Name;
		protected string m_Description;
		protected string m_Postfix;
		protected CSetpoint[] m_Setpoint;
		/// <summary>
		/// Kind code fixed by each subclass: 0 value, 1 single bit, 2 bit group, 3 index, 4 lookup.
		/// </summary>
		protected int m_Type;

		//Associated Object Field
		public CDescriptor AssociatedDesciptor;
		public string Group;
		public int Tag;
		public object Item;
		 
		//Constructor
		public CDescriptor(string name, int type, string description, string postfix)
		{
			m_Name = name;
			m_Description = description;
			m_Type = type;
			m_Postfix = postfix;
			Tag = 0;
			m_Setpoint = null;
			Group = "";
			AssociatedDesciptor = null;
		}

		//Attributes:

		public string Name
		{
			get { return m_Name; }
		}

		public virtual string Description
		{
			get { return m_Description; }
		}

		public virtual string Postfix
		{
			get { return m_Postfix; }
		}

		//Mapping setpoint and description together
		public CSetpoint[] Setpoint
		{
			get { return m_Setpoint; }
		}

		/// <summary>
		/// True both when nothing is bound and when an empty array was bound, so unbound readers
		/// return 0, false or empty text and writers do nothing.
		/// </summary>
		public bool IsNullSetpoint
		{
			get 
			{
				if (m_Setpoint == null)
					return true;

				if (m_Setpoint.Length == 0)
					return true;

				return false;
			}
		}

		public int Type
		{
			get { return m_Type; }
		}

		public virtual Int32 Value
		{
			get
			{
				if (IsNullSetpoint)
					return 0;

				if (m_Setpoint.Length == 1)				
					return m_Setpoint[0].Value;
		
				// With two or more registers, register 0 supplies the low 16 bits and register 1
				// the high bits; any further registers are ignored here. Example: 0x1234 and
				// 0x0005 give 0x51234 = 332340.
				return (m_Setpoint[0].Value & 0xFFFF) + (m_Setpoint[1].Value << 16);
			}
			set
			{
				if (IsNullSetpoint)
					return;

 				if (m_Setpoint.Length == 1)				
					m_Setpoint[0].Value = value;
				else
				{
					// The shift keeps the sign, so -1 stores 0xFFFF and -1, which the getter
					// recombines as 65535 - 65536 = -1.
					m_Setpoint[0].Value = value & 0xFFFF;
					m_Setpoint[1].Value = value >> 16;
				}
			}
		}

		//Bit Manipulator

		public virtual void SetBit(int bitField, bool bValue)
		{
			if (IsNullSetpoint)
				return;

			// Bits are numbered across the bound registers in 16-bit steps: bit 20 is bit 4 of
			// register 1. Bits past the last bound register are ignored.
			int regIndex = bitField / 16;
			
			if (regIndex >= m_Setpoint.Length)
				return;

			if(bValue)
				m_Setpoint[regIndex].Value |= (0x1 << (bitField % 16));
			else
				m_Setpoint[regIndex].Value &= ~(0x1 << (bitField % 16));
		}

		public virtual bool GetBit(int bitField)
		{
			if (IsNullSetpoint)
				return false;

			int regIndex = bitField / 16;

			if (regIndex >= m_Setpoint.Length)
				return false;

			return (m_Setpoint[regIndex].Value & (0x1 << (bitField % 16))) != 0;
		}

		//Setup Description and Setpoint

		public virtual void BindingSetpoint(CSetpoint setpoint)
		{
			m_Setpoint = new CSetpoint[1];
			m_Setpoint[0] = setpoint;
		}

		public virtual void BindingSetpoint(CSetpoint setpoint0, CSetpoint setpoint1)
		{
			m_Setpoint = new CSetpoint[2];
			m_Setpoint[0] = setpoint0;
			m_Setpoint[1] = setpoint1;
		}

		/// <summary>
		/// Copies the references into a new array, so later changes to the caller's array do not
		/// rebind this descriptor, while the CSetpoint objects themselves stay shared.
		/// </summary>
		public virtual void BindingSetpoint(CSetpoint [] setpoints)
		{
			m_Setpoint = new CSetpoint[setpoints.Length];

			for (int i = 0; i < setpoints.Length; i++)
				m_Setpoint[i] = setpoints[i];		
		}

		public virtual string ValueToString()
		{
			return "";
		}
	}

	public class CValueDescriptor : CDescriptor
	{
		public CValueDescriptor(string name, string description, string postfix)
			: base(name, 0, description, postfix)
		{

		}

		public override string ValueToString()
		{
			if (IsNullSetpoint)
				return "";

			if (m_Setpoint.Length == 1)
				return m_Setpoint[0].ToString();

			// With two registers the combined Value is shown with the second register's Scale and
			// format: Value 332340 with Scale 10 gives 33234.0 through F1.
			if (m_Setpoint.Length == 2)
				return (m_Setpoint[1].Scale == 1) ? Value.ToString("d") : ((double)Value / m_Setpoint[1].Scale).ToString(m_Setpoint[1].FormatString);

			return "";
		}
	}

	//Bit Field Value (m_Type = 1)
	public class CBitDescriptor : CDescriptor
	{
		protected int m_BitField;
		protected string[] m_ValueString;

		//Constructor
		public CBitDescriptor(string name, string description)
			: base(name, 1, description, "")
		{
			// Bit 15 is used unless BitField is changed; SetValueString supplies the texts for 0
			// and 1.
			m_BitField = 15;
			m_ValueString = new string[2];
			m_ValueString[0] = "";
			m_ValueString[1] = "";
		}

		public int BitField
		{
			get { return m_BitField; }
			set { m_BitField = value; }
		}

		public void SetValueString(string bit_is_0, string bit_is_1)
		{
			m_ValueString[0] = bit_is_0;
			m_ValueString[1] = bit_is_1;
		}

		public void SetValueString(string[] bit_0_1)
		{
			m_ValueString = bit_0_1;
		}

		public bool Enable
		{
			set 
			{
				base.SetBit(m_BitField, value); 
			}
			get 
			{
				return base.GetBit(m_BitField);
			}
		}		

		public override string ValueToString()
		{
			if (!Enable)
				return m_ValueString[0];
			
			return m_ValueString[1];
		}
	}

    //Lookup Table Value (m_Type = 4)
    public class CLookupDescriptor : CDescriptor
    {
        protected int[] m_ValueTable;
		protected string[] m_TextTable;
        
        //Constructor
		public CLookupDescriptor(string name, string description)
			: base(name, 4, description, "")
        {
            
        }

		public void SetTable(int[] valueTable, string[] textTable)
        {
			m_ValueTable = valueTable;
			m_TextTable = textTable;
        }

		public override string ValueToString()
		{
			if (m_Setpoint == null)
				return "";

			if (m_Setpoint.Length == 0)
				return "";

			int value = Value;			

			// Linear search: the first equal entry in the value table selects the text at the same
			// index, and a value with no entry gives empty text. SetTable has to be called first
			// with tables of matching length.
			for (int i = 0; i < m_ValueTable.Length; i++)
			{				 
				if (value == m_ValueTable[i])
					return m_TextTable[i];
            }

            return "";
        }
    }

	//Index Value (m_Type = 3)
	public class CIndexDescriptor : CDescriptor
	{
		protected string[] m_TextTable;

		//Constructor
		public CIndexDescriptor(string name, string description)
			: base(name, 3, description, "")
		{

		}

		public void SetTable(string[] textTable)
		{
			m_TextTable = textTable;
		}

		public override string ValueToString()
		{
			if (m_Setpoint == null)
				return "";

			if (m_Setpoint.Length == 0)
				return "";

			// The combined Value is used directly as the table index, so it has to lie within the
			// table.
			return m_TextTable[Value];
		}
	}

    	//Bit Field Value (m_Type = 2)
	public class CBitGroupDescriptor : CDescriptor
	{
		protected int[] m_BitGroup;

		//Constructor
		public CBitGroupDescriptor(string name, string description)
			: base(name, 2, description, "")
		{

		}

		public int[] BitGroup
		{
			get { return m_BitGroup; }
			set { m_BitGroup = value; }
		}

		public int BitGroupSize
		{
			get
			{
				if (m_BitGroup != null)
					return m_BitGroup.Length;

				return 0;
			}
		}

		/// <summary>
		/// index selects a position in BitGroup, not a bit number: index 6 of the input group is
		/// bit 16, i.e. bit 0 of register 1.
		/// </summary>
		public void SetBitAt(int index, bool bValue)
		{
			base.SetBit(m_BitGroup[index], bValue);
		}

		public bool GetBitAt(int index)
		{
			return base.GetBit(m_BitGroup[index]);
		}
	}
	
	//Input Bit Field (m_Type = 2) 
	public class CInputDescriptor : CBitGroupDescriptor
	{
		//Constructor
		public CInputDescriptor(string name, string description)
			: base(name, description)
		{
            BitGroup = InputBitGroup;
		}

        /// <summary>
        /// This one array is assigned by reference to every input descriptor, so editing an element
        /// affects all of them; bits 0 to 5 sit in register 0 and 16 to 23 in register 1.
        /// </summary>
        public static int[] InputBitGroup = new int[] { 0, 1, 2, 3, 4, 5, 16, 17, 18, 19, 20, 21, 22, 23 };		
	}

	//Output Bit Field (m_Type = 2)
	public class COutputDescriptor : CBitGroupDescriptor
	{
		//Constructor
		public COutputDescriptor(string name, string description)
			: base(name, description)
		{
            BitGroup = OutputBitGroup;
		}

        /// <summary>
        /// Bits 8 to 15 fall in register 0 and 16 to 31, without 24, in register 1, so this group
        /// needs two bound registers.
        /// </summary>
        public static int[] OutputBitGroup = new int[] { 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 25, 26, 27, 28, 29, 30, 31 };		
	}
	
	//Enable Switch (m_Type = 1)
	public class CEnableDescriptor : CBitDescriptor
	{
		//Constructor
		public CEnableDescriptor(string name, string description)
			: base(name, description)
		{
			m_BitField = 8;
			m_ValueString[0] = "Disabled";
			m_ValueString[1] = "Enabled";
		}
	}
}
