/*
 * Reads and writes XML archives of setpoint databases, key/value settings and typed object
 * collections, optionally through a DES-encrypted file stream. Every file-based public method
 * follows the same path: CreateEncryptWriter or CreateDecryptReader opens the file and hands back
 * the underlying FileStream through a ref parameter, a protected Output or Input routine walks the
 * XML, and then the writer or reader and the stream are closed. Two static passwords are shared by
 * all calls, one for setpoint databases and one for settings and object files. Exceptions are
 * caught and reported as false. The static delegates ParseObjectsFromNode and WriteObjectsToFile
 * extend object I/O to element names or value types not handled inline.
 */
using System;
using System.IO;
using System.Xml;
using System.Text;
using System.Security.Cryptography;

using Setpoint;

namespace DeviceDataSet
{
	/// <summary>
	/// Allow to save and load SETPOINT DATABASE, generic OBJECTS and SETTING.
	/// Use XML format.  
	/// The SETPOINT DATABASE includes device ID, setpoints ID, value, description and minimum/maximum value.
	/// GENERIC OBJECT can be any object: string, int, array of int and string ...
	/// SETTING could include any types of preferences.
	/// </summary>
	public class CArchive
	{
		/// <summary>
		/// Callback that ParseXMLFromFile hands the fully loaded document to; its return value
		/// becomes that method's result.
		/// </summary>
		public delegate bool Delegate_ParseXMLDocument(System.Xml.XmlDocument document);

		public delegate bool Delegate_ParseXMLNode(XmlNode node);
		/// <summary>
		/// Fallback InputObjects calls for any element name it does not recognise; if this is null
		/// or returns false, InputObjects returns false. The LoadObjects overloads and
		/// LoadObjectsFromString set it back to null once InputObjects has run, so a caller must
		/// assign it again before each load.
		/// </summary>
		public static Delegate_ParseXMLNode ParseObjectsFromNode;

		public delegate bool Delegate_WriteXMLFile(System.Xml.XmlTextWriter writer);
		/// <summary>
		/// Called by OutputObjects with only the writer for any value that is none of the handled
		/// types, so the delegate must write its own element. SaveObjects sets it back to null
		/// after writing, so an assignment covers one save.
		/// </summary>
		public static Delegate_WriteXMLFile WriteObjectsToFile;

		/// <summary>
		/// Used for settings files, generic object files and the GetIndividual lookups; being
		/// static, a change affects every later call in the process.
		/// </summary>
		private static string m_SettingPassWord="CHANGEME";
	    /// <summary>
	    /// Used by LoadSetpointsSet and both SaveSetpointsSet overloads.
	    /// </summary>
	    private static string m_SetpointPassWord="CHANGEME";
		
		public static string SettingFilePassWord
		{
			get{return m_SettingPassWord;}
			set{m_SettingPassWord=value;}
		}
		public static string SetpointFilePassWord
		{
			get{return m_SetpointPassWord;}
			set{m_SetpointPassWord=value;}
		}
		/// <summary>
		/// Open an encrypt/decrypt file and using specified parse method to parse all fields in the file.
		/// </summary>
		/// <param name="fileName"></param>
		/// <param name="password"></param>
		/// <param name="parseMethod"></param>
		/// <returns></returns>
		public static bool ParseXMLFromFile(string fileName, string password, Delegate_ParseXMLDocument parseMethod)
		{
			// Any exception from opening, decrypting, loading or the delegate itself is swallowed
			// and turned into false; otherwise the delegate's own result is returned after the
			// reader and stream are closed.
			try
			{
				// fs is filled by CreateDecryptReader only when it opens a decrypting stream; in
				// the plain case the reader opens the file itself and fs stays null, hence the
				// null check before closing.
				FileStream fs=null;
				XmlTextReader reader=CreateDecryptReader(fileName, password, ref fs);
				XmlDocument xmlDoc=new XmlDocument();
				xmlDoc.Load(reader);

				// The document is fully loaded before the delegate runs, so the delegate works on
				// the DOM and never touches the reader.
				bool ret= parseMethod(xmlDoc);

				reader.Close();
				if(fs!=null)
				{
					fs.Close();
					fs=null;
				}
				return ret;
			}
			catch
			{
				return false;
			}
		}
		/// <summary>
		/// Create a encrypt/ not and using specified method to create xml text in the file.
		/// </summary>
		/// <param name="fileName"></param>
		/// <param name="password"></param>
		/// <param name="writeMethod"></param>
		/// <returns></returns>
		public static bool WriteXmlFile(string fileName, string password, Delegate_WriteXMLFile writeMethod)
		{
			try
			{
				FileStream fs=null;
				// No root element is written here, so writeMethod must produce the whole document
				// itself.
				XmlTextWriter writer=CreateEncryptWriter(fileName, password, ref fs);
				
				bool ret= writeMethod(writer);
				
				// Flush before Close pushes buffered XML through to the underlying stream; when
				// encrypting, closing is what writes the final cipher block.
				writer.Flush();
				writer.Close();
				if(fs!=null)
				{
					fs.Close();
					fs=null;
				}
				return ret;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Parse Setpoint Database from specified XML string.
		/// </summary>
		/// <param name="spsSet">records the setpoint database.</param>
		/// <param name="xmlSetpointsSet">XML string.</param>
		/// <returns>True-Success, False-Failure.</returns>
		public static bool LoadSetpointsSetFromString(CSetpointsSet spsSet, string xmlSetpointsSet)
		{
			try
			{
				XmlDocument xmlDoc = new XmlDocument();
				// With no resolver the document will not fetch external DTDs or entities
				// referenced by the string.
				xmlDoc.XmlResolver = null;
				xmlDoc.LoadXml(xmlSetpointsSet);
				// A false from LoadSetpointDatabase, such as a root element not named SETPOINTS,
				// and any exception both end as false.
				if(!LoadSetpointDatabase(xmlDoc, spsSet))
					return false;
			}
			catch
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Parse Setpoint Database from specified XML file.
		/// </summary>
		/// <param name="spsSet">records the setpoint database.</param>
		/// <param name="fileName">XML File Name.</param>
		/// <returns>True-Success, False-Failure.</returns>
		public static bool LoadSetpointsSet(CSetpointsSet spsSet, string fileName)
		{
			try
			{
				FileStream fs=null;
				XmlTextReader reader=CreateDecryptReader(fileName, m_SetpointPassWord, ref fs);
				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.Load(reader);

				// The result is held so the reader and stream are closed before a failed load
				// returns false.
				bool loaded=LoadSetpointDatabase(xmlDoc, spsSet);
				reader.Close();
				if(fs!=null)
				{
					fs.Close();
					fs=null;
				}
				if(!loaded)
					return false;
			}
			catch
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Save Setpoint databset to a encrypt file.
		/// </summary>
		/// <param name="spsSet">records setpoint database. </param>
		/// <param name="fileName">XML File Name.</param>
		/// <returns>True-Success, False-Failure</returns>
		public static bool SaveSetpointsSet(CSetpointsSet spsSet, string fileName)
		{
			try
			{
				FileStream fs=null;
				XmlTextWriter writer=CreateEncryptWriter(fileName, m_SetpointPassWord, ref fs);

                //Add Settings node 06-02-2011
                writer.WriteStartElement("SETPOINTS");
                // The set ID goes in as the root's first attribute because LoadSetpointDatabase
                // reads it back by position, not by name.
                writer.WriteAttributeString("ID", spsSet.ID);

                // Settings are written first as a child of the root named by settings.SettingType,
                // or SETTING when that is null; on load only a child named SETTING is passed to
                // InputSettings.
                OutputSettings(writer, spsSet.Settings);

                // Each group becomes one SPs element; OutputSetpointsDetail also clears each
                // group's IsSetpointChanged flag as it goes.
                for (int spGroupIndex = 0; spGroupIndex < spsSet.Count; spGroupIndex++)
                {
                    OutputSetpointsDetail(writer, spsSet[spGroupIndex]);
                }

				writer.WriteEndElement();
				
				writer.Flush();
				writer.Close();
				if(fs!=null)
				{
					fs.Close();
					fs=null;
				}
			}
			catch
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Save setpoints details to a file.
		/// Don't save the summary.
		/// </summary>
		/// <param name="spsSet">Setpoint Database.</param>
		/// <param name="fileName">encrypt file name.</param>
		/// <param name="setpointsNameArray">the setpoints name need to saved, save all if not specified.</param>
		/// <returns></returns>
		public static bool SaveSetpointsSet(CSetpointsSet spsSet, string fileName, string[] setpointsNameArray)
		{
			try
			{
				FileStream fs=null;
				XmlTextWriter writer=CreateEncryptWriter(fileName, m_SetpointPassWord, ref fs);

                writer.WriteStartElement("SETPOINTS");
                writer.WriteAttributeString("ID", spsSet.ID);

                OutputSettings(writer, spsSet.Settings);

				// A null or empty name array means every group in index order; otherwise groups
				// are written in the order the names are given.
				if(setpointsNameArray==null||setpointsNameArray.Length==0)
				{
                    for (int spGroupIndex = 0; spGroupIndex < spsSet.Count; spGroupIndex++)
                    {
                        OutputSetpointsDetail(writer, spsSet[spGroupIndex]);
                    }
				}
				else
				{
					for(int nameIndex=0; nameIndex<setpointsNameArray.Length; nameIndex++)
					{
						// A name whose lookup returns null is skipped without error, and a name
						// listed twice writes its group twice.
						CSetpoints group=spsSet[setpointsNameArray[nameIndex]];
						if(group!=null)
							OutputSetpointsDetail(writer, group);
					}
				}

				writer.WriteEndElement();
				
				writer.Flush();
				writer.Close();
				if(fs!=null)
				{
					fs.Close();
					fs=null;
				}
			}
			catch
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Save device setting to a encrypt file, key/value pair.
		/// </summary>
		/// <param name="fileName">XML File Name.</param>
		/// <param name="settings">record each setting.</param>
		/// <returns></returns>
		public static bool SaveSettings(string fileName, CSettings settings)
		{
			try
			{
				FileStream fs=null;
				XmlTextWriter writer=CreateEncryptWriter(fileName, m_SettingPassWord, ref fs);

				// Unlike the setpoint files, the settings element is the root itself, with no
				// SETPOINTS wrapper.
				OutputSettings(writer, settings);

				writer.Flush();
				writer.Close();
				if(fs!=null)
				{
					fs.Close();
					fs=null;
				}
			}
			catch
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Parse device setting from a encrypt file,
		/// </summary>
		/// <param name="fileName"></param>
		/// <param name="settings"></param>
		/// <returns></returns>
		public static bool LoadSettings(string fileName, CSettings settings)
		{
			try
			{
				FileStream fs=null;
				XmlTextReader reader=CreateDecryptReader(fileName, m_SettingPassWord, ref fs);
				XmlDocument xmlDoc=new XmlDocument();
				xmlDoc.Load(reader);
				XmlElement settingNode=xmlDoc.DocumentElement;
				// The root name must equal settings.SettingType and its first attribute must equal
				// settings.ID, otherwise false is returned without reading any pairs.
				if(settingNode.Name.Trim()!= settings.SettingType)
					return false;
				if(settingNode.Attributes[0].Value.Trim()!=settings.ID)
					return false;
				// Pairs are merged into the existing settings object rather than replacing its
				// contents.
				InputSettings(settingNode.ChildNodes, settings);

				reader.Close();
				if(fs!=null)
				{
					fs.Close();
					fs=null;
				}
			}
			catch
			{
				return false;
			}
			return true;
		}
        /// <summary>
        /// Parse setpoints database from xml doc.
        /// </summary>
        /// <param name="device"></param>
        /// <param name="node"></param>
        /// <param name="sps"></param>
        /// <returns></returns>
		protected static bool LoadSetpointsValue(CDeviceBase device, XmlNode node, CSetpoints sps)
		{
			// Each child's first attribute is looked up as a setpoint ID and its second is parsed
			// with int.Parse and passed to LoadFromDevice. An unknown ID is referred to
			// device.On_QueryUndefinedSetpoint: true skips that node, false stops the load with
			// false. There is no try block, so parse errors reach the caller.
			foreach(XmlNode spNode in node.ChildNodes)
			{
				string id=spNode.Attributes[0].Value.Trim();
				CSetpoint sp=sps[id];
				if(sp==null)//the setpoint may not be defined in old version, ignore it now .
				{
					if(device.On_QueryUndefinedSetpoint(sps, id))
						continue;
					else
						return false;
				}
				sp.LoadFromDevice(int.Parse(spNode.Attributes[1].Value));
			}
			return true;
		}
        /// <summary>
        /// Load setpoints from xml doc.
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="spsSet"></param>
        /// <returns></returns>
        protected static bool LoadSetpointDatabase(XmlDocument doc, CSetpointsSet spsSet)
		{
			try
			{
                string id;
				// The root must be named SETPOINTS; its first attribute becomes spsSet.ID.
				XmlElement settingsNode=doc.DocumentElement;
				if(settingsNode.Name!="SETPOINTS")
					return false;

                spsSet.ID = settingsNode.Attributes[0].Value.Trim();
			
				foreach(XmlNode node in settingsNode.ChildNodes)
				{
					// Children named SPs become setpoint groups, a child named SETTING is merged
					// into spsSet.Settings, and any other child is ignored.
					if(node.Name=="SPs")
					{
						id=node.Attributes[0].Value.Trim();
                        CSetpoints sps = spsSet.Add(id, new CSetpoints());
						sps.Parent=spsSet;
						sps.ID=id;
						// currentSP tracks the previous setpoint in this group for linking and
						// register derivation; it restarts at null for every group, so each
						// group's first setpoint has no Previous.
						CSetpoint currentSP=null;
						foreach(XmlNode spNode in node.ChildNodes)
						{
							id=spNode.Attributes[0].Value;
							CSetpoint sp=sps.Add(id, new CSetpoint());

							GetSetpointFromNode(sp, spNode);

							// Register is only set when the node has more than two attributes. An
							// empty REG means previous register plus one, the inverse of
							// OutputSetpointsToWriter; for example REG values "100", "", "" give
							// registers 100, 101, 102. An empty REG on a group's first setpoint
							// makes int.Parse throw, which the outer catch turns into false.
							if(spNode.Attributes.Count>2)
							{
								if(currentSP!=null)
								{
									currentSP.Next=sp;
									sp.Register = spNode.Attributes[2].Value.Length < 1 ? currentSP.Register + 1 : int.Parse(spNode.Attributes[2].Value);
								}
								else
								{
									sp.Register= int.Parse(spNode.Attributes[2].Value);
								}
							}
							
							// Previous is linked for every node, while Next is only linked on the
							// branch above that handles nodes with more than two attributes.
							sp.Previous=currentSP;
							currentSP=sp;

                            // Child SP nodes are alternate definitions of this setpoint, stored in
                            // sp.Setpoints keyed by AlternateName and given the parent's register.
                            // Any exception while reading them is swallowed, keeping the
                            // alternates parsed before it.
                            if (spNode.ChildNodes.Count > 0)
                            {
                                sp.Setpoints = new CSetpoints();
                                try
                                {
                                    for(int i=0;i< spNode.ChildNodes.Count;i++)
                                    {
                                        CSetpoint mSP = new CSetpoint();
                                        GetSetpointFromNode(mSP, spNode.ChildNodes[i]);
                                        mSP.Register = sp.Register;
                                        sp.Setpoints.Add(mSP.AlternateName,mSP);
                                    }
                                }
                                catch { }
                            }
						}
					}
					else if(node.Name=="SETTING")
					{
						InputSettings(node.ChildNodes, spsSet.Settings);
					}
				}
			}
			catch
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Attributes are read by position in the order OutputSetpointsToWriter writes them: ID, V,
		/// REG, MIN, MAX, SCA, INC, TYP, ALT, A, with REG handled by the caller. Empty values map
		/// back to the defaults the writer omits: value 0, Min 0, Max 65535 (ushort.MaxValue),
		/// Scale 1, Increment 1, Attribute 0. A node with more than two attributes must carry all
		/// ten or the indexing throws.
		/// </summary>
		protected static void GetSetpointFromNode(CSetpoint sp, XmlNode node)
		{
			sp.ID=node.Attributes[0].Value;
			sp.InitValue(node.Attributes[1].Value.Length<1 ?0:int.Parse(node.Attributes[1].Value));
			if(node.Attributes.Count>2)
			{
				sp.Min= node.Attributes[3].Value.Length<1 ? 0 : int.Parse(node.Attributes[3].Value);
				sp.Max= node.Attributes[4].Value.Length<1 ? ushort.MaxValue : int.Parse(node.Attributes[4].Value);
				sp.Scale= node.Attributes[5].Value.Length<1 ? 1 : int.Parse(node.Attributes[5].Value);
				sp.Increment= node.Attributes[6].Value.Length<1 ? 1 : int.Parse(node.Attributes[6].Value);
				sp.Type= node.Attributes[7].Value.Trim();
				sp.AlternateName = node.Attributes[8].Value.Trim();
                sp.Attribute = node.Attributes[9].Value.Length < 1 ? 0 : int.Parse(node.Attributes[9].Value);
			}
		}
		/// <summary>
		/// Writes only the ID and V of each setpoint, the two attributes LoadSetpointsValue reads;
		/// a zero value is written as an empty string.
		/// </summary>
		protected static void OutputSetpointsSummary(XmlTextWriter writer, CSetpoints sps)
		{
			writer.WriteStartElement("SPs");
			writer.WriteAttributeString("ID", sps.ID);
			for(int i=0; i<sps.Count; i++)
			{
				CSetpoint sp=sps[i];
				writer.WriteStartElement("SP");
				writer.WriteAttributeString("ID", sp.ID);
				writer.WriteAttributeString("V", sp.Value==0 ? "" : sp.Value.ToString());
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
		}
		/// <summary>
		/// OutputSetpointsToWriter leaves each SP element open, so alternates are written nested
		/// inside it, each closed straight after its own attributes, before the parent SP is
		/// closed.
		/// </summary>
		protected static void OutputSetpointsDetail(XmlTextWriter writer, CSetpoints sps)
		{
			writer.WriteStartElement("SPs");
			writer.WriteAttributeString("ID", sps.ID);
			for(int i=0; i<sps.Count; i++)
			{
				CSetpoint sp=sps[i];

				OutputSetpointsToWriter(sp, writer);

                if(sp.Setpoints !=null)
                {
                    foreach (CSetpoint minusSP in sp.Setpoints )
                    {
                        OutputSetpointsToWriter(minusSP, writer);
                        writer.WriteEndElement();
                    }
                }
                writer.WriteEndElement();
			}
			// Closing the group ends the SPs element; the group's changed flag is then cleared
			// even though the file itself has not been flushed yet.
			writer.WriteEndElement();
            //change flag
            sps.IsSetpointChanged = false;
		}
		/// <summary>
		/// Opens an SP element and writes all ten attributes but does not close it; the caller must
		/// call WriteEndElement. Default values are written as empty strings to keep files short,
		/// and REG is empty when the register is exactly one above the previous setpoint's:
		/// previous 100 and this 101 gives "", this 105 gives "105". A setpoint with no Previous
		/// always gets an explicit register.
		/// </summary>
		protected static void OutputSetpointsToWriter(CSetpoint sp, XmlTextWriter writer)
		{
			writer.WriteStartElement("SP");
			writer.WriteAttributeString("ID", sp.ID);
			writer.WriteAttributeString("V", sp.Value==0 ? "" : sp.Value.ToString());
			if(sp.Previous!=null)
				writer.WriteAttributeString("REG", sp.Register-sp.Previous.Register==1 ? "" : sp.Register.ToString());
			else
				writer.WriteAttributeString("REG", sp.Register.ToString());
			writer.WriteAttributeString("MIN", sp.Min==0 ? "" : sp.Min.ToString());
            writer.WriteAttributeString("MAX", sp.Max == ushort.MaxValue ? "" : sp.Max.ToString());
			writer.WriteAttributeString("SCA", sp.Scale == 1 ? "" :sp.Scale.ToString());
			writer.WriteAttributeString("INC", sp.Increment == 1 ? "" : sp.Increment.ToString());
			writer.WriteAttributeString("TYP", sp.Type);
			writer.WriteAttributeString("ALT", sp.AlternateName);
            writer.WriteAttributeString("A", sp.Attribute == 0 ? "" : sp.Attribute.ToString());
		}
		/// <summary>
		/// Writes one SETs element per settings key, each holding STR children with ID and V
		/// attributes, the same shape InputSettings reads back.
		/// </summary>
		protected static void OutputSettings(XmlTextWriter writer, CSettings settings)
		{
			writer.WriteStartElement(settings.SettingType == null ? "SETTING" : settings.SettingType);
			writer.WriteAttributeString("ID", settings.ID==null ? "" : settings.ID);
			for(int i=0; i<settings.Count; i++)
			{
				CStringCollection pair=settings[i];
				writer.WriteStartElement("SETs");
				writer.WriteAttributeString("ID", settings.GetKey(i));
				for(int j=0; j<pair.Count; j++)
				{
					writer.WriteStartElement("STR");
					writer.WriteAttributeString("ID", pair.GetKey(j));
					writer.WriteAttributeString("V", pair[j]);
					writer.WriteEndElement();
				}
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
		}
		/// <summary>
		/// Each SETs node's first attribute names a group, which is reused if present or added;
		/// every STR child's first two attributes, trimmed, are added as key and value, so
		/// surrounding whitespace in values is not preserved.
		/// </summary>
		protected static void InputSettings(XmlNodeList collection, CSettings settings)
		{
			foreach(XmlNode pairs in collection)
			{
				string setType=pairs.Attributes[0].Value.Trim();
				CStringCollection pair=settings[setType];
				if(pair==null)
					pair=settings.Add(setType, new CStringCollection());
				
				foreach(XmlNode strNode in pairs.ChildNodes)
				{
					pair.Add(strNode.Attributes[0].Value.Trim(), strNode.Attributes[1].Value.Trim());
				}
			}
		}


        /// <summary>
		/// Save Generic Objects to a encrypt file.
		/// </summary>
		/// <param name="fileName">XML File Name.</param>
		/// <param name="objects">Generic Objects.</param>
		/// <param name="type">Object type. In secondary relay settings, the type is SEL_SETTING.</param>
		/// <param name="id">Object ID. In secondary relay settings, ID could be any user ID.</param>
		/// <returns>True-Success, False-Failure</returns>
		public static bool SaveObjects(string fileName, CCollectionBase objects, string type, string id)
		{
			try
			{
				FileStream fs=null;
				// Object files share the settings password; the root element is named by type and
				// carries id as its attribute.
				XmlTextWriter writer=CreateEncryptWriter(fileName, m_SettingPassWord, ref fs);

				OutputObjects(writer, type, id, objects);
				WriteObjectsToFile=null;
				writer.Flush();
				writer.Close();
				if(fs!=null)
				{
					fs.Close();
					fs=null;
				}
			}
			catch
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Load generic objects from specified xml file.
		/// </summary>
		/// <param name="fileName">XML File Name.</param>
		/// <param name="objects">returns setting objects.</param>
		/// <param name="type">object type, check with the file type.</param>
		/// <param name="id">specified ID, check with the file ID.</param>
		/// <returns>True-Success, False-Failure</returns>
		public static bool LoadObjects(string fileName, CCollectionBase objects, string type, string id)
		{
			try
			{
				FileStream fs=null;
				XmlTextReader reader=CreateDecryptReader(fileName, m_SettingPassWord, ref fs);
				XmlDocument xmlDoc=new XmlDocument();
				xmlDoc.Load(reader);

				XmlElement settingNode=xmlDoc.DocumentElement;
				// Both the root name and its first attribute must match, otherwise false is
				// returned before any objects are read.
				if(settingNode.Name.Trim()!= type)
					return false;
				if(settingNode.Attributes[0].Value.Trim()!=id)
					return false;
				
				InputObjects(settingNode.ChildNodes, objects);
				ParseObjectsFromNode=null;
				reader.Close();
				if(fs!=null)
				{
					fs.Close();
					fs=null;
				}
			}
			catch
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Load generic objects from specified xml file.
		/// Ignore the ID checking.
		/// </summary>
		/// <param name="fileName">XML File Name.</param>
		/// <param name="objects">returns setting objects.</param>
		/// <param name="type">object type, check with the file type.</param>
		/// <param name="id">returns the file ID.</param>
		/// <returns>True-Success, False-Failure</returns>
		public static bool LoadObjects(string fileName, CCollectionBase objects, string type, ref string id)
		{
			try
			{
				FileStream fs=null;
				XmlTextReader reader=CreateDecryptReader(fileName, m_SettingPassWord, ref fs);
				XmlDocument xmlDoc=new XmlDocument();
				xmlDoc.Load(reader);

				XmlElement settingNode=xmlDoc.DocumentElement;
				if(settingNode.Name.Trim()!= type)
					return false;
				
				// This overload skips the ID check and returns the file's ID through the ref
				// parameter instead.
				id=settingNode.Attributes[0].Value.Trim();

				InputObjects(settingNode.ChildNodes, objects);
				ParseObjectsFromNode=null;
				reader.Close();
				if(fs!=null)
				{
					fs.Close();
					fs=null;
				}
			}
			catch
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Load generic objects from specified xml file into CSetting.
		/// Ignore ID checking.
		/// </summary>
		/// <param name="fileName">XML File Name.</param>
		/// <param name="objects">returns the objects of CCollectionBase type.</param>
		/// <param name="type">returns the file type.</param>
		/// <param name="id">returns the file ID.</param>
		/// <returns>True-Success, False-Failure</returns>
		public static bool LoadObjects(string fileName, CCollectionBase objects, ref string type, ref string id)
		{
			try
			{
				FileStream fs=null;
				XmlTextReader reader=CreateDecryptReader(fileName, m_SettingPassWord, ref fs);
				XmlDocument xmlDoc=new XmlDocument();
				xmlDoc.Load(reader);

				XmlElement settingNode=xmlDoc.DocumentElement;
				// This overload checks nothing and returns both the root name and its ID to the
				// caller.
				type=settingNode.Name.Trim();
				id=settingNode.Attributes[0].Value.Trim();

				InputObjects(settingNode.ChildNodes, objects);
				ParseObjectsFromNode=null;
				reader.Close();
				if(fs!=null)
				{
					fs.Close();
					fs=null;
				}
			}
			catch
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Parse Generic Objects string, need not decrypt.
		/// </summary>
		/// <param name="textObjects">XML String.</param>
		/// <param name="objects">object list.</param>
		/// <param name="type">check with XML type.</param>
		/// <param name="id">check with device ID.</param>
		/// <returns>True-Success, False-Failure.</returns>
		public static bool LoadObjectsFromString(string textObjects, CCollectionBase objects, string type, string id)
		{
			try
			{
				XmlDocument xmlDoc=new XmlDocument();
				xmlDoc.XmlResolver=null;
				// The string is parsed directly with no decryption and with external resolution
				// disabled; the same type and ID checks apply as in the file overload.
				xmlDoc.LoadXml(textObjects);

				XmlElement settingNode=xmlDoc.DocumentElement;
				if(settingNode.Name.Trim()!= type)
					return false;
				if(settingNode.Attributes[0].Value.Trim()!=id)
					return false;
				
				InputObjects(settingNode.ChildNodes, objects);
				ParseObjectsFromNode=null;
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Each value's runtime type picks the element name: STR, STRs, INT, INTs, FLOAT, FLOATs,
		/// BYTEs, or a nested SETs for a child collection, written recursively. Arrays store items
		/// as numbered attributes, S0, S1 for strings and I0, I1 for both ints and floats. Floats
		/// use the "g" format. A byte array becomes one hex string of two uppercase digits per
		/// byte, so {0x0A, 0xFF} becomes "0AFF". Any other type goes to WriteObjectsToFile, and is
		/// dropped if that is null.
		/// </summary>
		protected static void OutputObjects(XmlTextWriter writer, string type, string id, CCollectionBase objects)
		{
			writer.WriteStartElement(type);
			writer.WriteAttributeString("ID", id);
			for(int i=0; i<objects.Count; i++)
			{
				object obj=objects[i];
				if(obj is string)
				{
					writer.WriteStartElement("STR");
					writer.WriteAttributeString("ID", objects.GetKey(i));
					writer.WriteAttributeString("V", (string)obj);
					writer.WriteEndElement();
				}
				else if(obj is string[])
				{
					writer.WriteStartElement("STRs");
					writer.WriteAttributeString("ID", objects.GetKey(i));
					string[] array=(string[])obj;
					for(int j=0; j<array.Length; j++)
					{
						writer.WriteAttributeString("S"+j.ToString(), array[j]);
					}
					writer.WriteEndElement();
				}
				else if(obj is int)
				{
					writer.WriteStartElement("INT");
					writer.WriteAttributeString("ID", objects.GetKey(i));
					writer.WriteAttributeString("V", ((int)obj).ToString());
					writer.WriteEndElement();
				}
				else if(obj is int[])
				{
					writer.WriteStartElement("INTs");
					writer.WriteAttributeString("ID", objects.GetKey(i));
					int[] array=(int[])obj;
					for(int j=0; j<array.Length; j++)
					{
						writer.WriteAttributeString("I"+j.ToString(), array[j].ToString());
					}
					writer.WriteEndElement();
				}
				else if(obj is float)
				{
					writer.WriteStartElement("FLOAT");
					writer.WriteAttributeString("ID", objects.GetKey(i));
					writer.WriteAttributeString("V", ((float)obj).ToString("g"));
					writer.WriteEndElement();
				}
				else if(obj is float[])
				{
					writer.WriteStartElement("FLOATs");
					writer.WriteAttributeString("ID", objects.GetKey(i));
					float[] array=(float[])obj;
					for(int j=0; j<array.Length; j++)
					{
						writer.WriteAttributeString("I"+j.ToString(), array[j].ToString("g"));
					}
					writer.WriteEndElement();
				}
				else if(obj is byte[])
				{
					writer.WriteStartElement("BYTEs");
					writer.WriteAttributeString("ID", objects.GetKey(i));
					byte[] array=(byte[])obj;
					string strResult="";
					for(int j=0; j<array.Length; j++)
					{
						strResult+=array[j].ToString("X2");
					}
					writer.WriteAttributeString("V", strResult);
					writer.WriteEndElement();
				}
				else if(obj is CCollectionBase)
				{
					OutputObjects(writer, "SETs", objects.GetKey(i), (CCollectionBase)obj);
				}
				else if(WriteObjectsToFile != null)
				{
					WriteObjectsToFile(writer);
				}
			}
			writer.WriteEndElement();
		}
		/// <summary>
		/// Every element's first attribute is its key. Array elements are rebuilt from all
		/// attributes after the first, by position, ignoring their names: an INTs element with ID
		/// "k", I0 "3" and I1 "5" gives int[]{3, 5}. The method returns false at the first element
		/// it cannot handle.
		/// </summary>
		protected static bool InputObjects(XmlNodeList collection, CCollectionBase objects)
		{
			foreach(XmlNode node in collection)
			{
				string strKey=node.Attributes[0].Value.Trim();
				switch(node.Name)
				{
					case "SETs":
						if(node.ChildNodes!=null)
						{
							// A SETs element reuses an existing collection stored under the same
							// key, so repeated SETs elements with one key merge into one nested
							// collection.
							CCollectionBase set=(CCollectionBase)(objects[strKey] ?? objects.Add(strKey, new CCollectionBase()));
							InputObjects(node.ChildNodes, set);
						}
						break;
					case "STRs":
					{
						string[] array=new string[node.Attributes.Count-1];
						for(int i=0; i<array.Length; i++)
							array[i]=node.Attributes[i+1].Value.Trim();
						objects.Add(strKey, array);
						break;
					}
					case "STR":
						objects.Add(strKey, node.Attributes[1].Value.Trim());
						break;
					case "INT":
						objects.Add(strKey, int.Parse(node.Attributes[1].Value));
						break;
					case "INTs":
					{
						int[] array=new int[node.Attributes.Count-1];
						for(int i=0; i<array.Length; i++)
							array[i]=int.Parse(node.Attributes[i+1].Value);
						objects.Add(strKey, array);
						break;
					}
					case "FLOAT":
						objects.Add(strKey, float.Parse(node.Attributes[1].Value));
						break;
					case "FLOATs":
					{
						float[] array=new float[node.Attributes.Count-1];
						for(int i=0; i<array.Length; i++)
							array[i]=float.Parse(node.Attributes[i+1].Value);
						objects.Add(strKey, array);
						break;
					}
					case "BYTEs":
                    {
                         // The hex string is read two characters per byte, so "0AFF" gives {10,
                         // 255}; with an odd length the last character is ignored.
                         byte[] parray=new byte[node.Attributes[1].Value.Length/2];
						 for(int i=0; i<parray.Length; i++)
							parray[i]=byte.Parse(node.Attributes[1].Value.Substring(i*2,2),System.Globalization.NumberStyles.HexNumber);

						objects.Add(strKey, parray);
						break;
                    }
					default:
						if(ParseObjectsFromNode==null || !ParseObjectsFromNode(node))
							return false;
						break;
				}
			}
			return true;
		}
		
		#region Encrypt class definition
		/// <summary>
		/// Create writer with .NET compatible stream.
		/// </summary>
		/// <param name="fileName">XML File Name.</param>
		/// <param name="passWord">Specify password for encryption, leave empty if no encryption required</param>
		/// <param name="fs">File stream.</param>
		/// <returns>the xml writer.</returns>
		public static XmlTextWriter CreateEncryptWriter(string fileName, string passWord, ref FileStream fs)
		{
			// A null password or one shorter than five characters writes plain XML straight to the
			// file and leaves fs null. Otherwise the file is created or truncated and wrapped in a
			// DES CryptoStream whose key and IV are both the password's ASCII bytes; DES requires
			// eight key bytes, so other lengths make the key assignment throw. Exceptions are
			// rethrown so the calling method's catch reports them.
			try
			{
				XmlTextWriter writer=null;
				if(passWord!=null && passWord.Length>=5)
				{
					fs=new FileStream(fileName, FileMode.Create, FileAccess.Write);
					DESCryptoServiceProvider encryptor=new DESCryptoServiceProvider();
					encryptor.Key=Encoding.ASCII.GetBytes(passWord);
					encryptor.IV=Encoding.ASCII.GetBytes(passWord);
					writer=new XmlTextWriter(new CryptoStream(fs, encryptor.CreateEncryptor(), CryptoStreamMode.Write), System.Text.Encoding.UTF8);
				}
				else
				{
					writer=new XmlTextWriter(fileName, System.Text.Encoding.UTF8);
				}
				writer.Formatting = System.Xml.Formatting.Indented;
				writer.Indentation = 2;
				return writer;
			}
			catch
			{
				throw ;
			}	
		}
		/// <summary>
		/// Create reader with .NET compatible stream.
		/// </summary>
		/// <param name="fileName">XML File Name.</param>
		/// <param name="passWord">Specify password for decryption, leave empty if no decryption required</param>
		/// <param name="fs">File stream.</param>
		/// <returns>the xml reader.</returns>
		public static XmlTextReader CreateDecryptReader(string fileName, string passWord, ref FileStream fs)
		{
			try
			{
				XmlTextReader reader;
			    // Decryption is used when the password is non-null and at least four characters
			    // long, with the same ASCII key and IV derivation as the writer; otherwise the
			    // file is read as plain XML.
			    if(passWord!=null && passWord.Length>=4)
				{
					fs=new FileStream(fileName, FileMode.Open, FileAccess.Read);
					DESCryptoServiceProvider decryptor=new DESCryptoServiceProvider();
					decryptor.Key=Encoding.ASCII.GetBytes(passWord);
					decryptor.IV=Encoding.ASCII.GetBytes(passWord);
					reader=new XmlTextReader(new CryptoStream(fs, decryptor.CreateDecryptor(), CryptoStreamMode.Read));
				}
				else reader=new XmlTextReader(fileName);
				// With no resolver the reader will not fetch external DTDs or entities named in
				// the file.
				reader.XmlResolver=null;
				return reader;
			}
			catch
			{
				throw ;
			}
		}
		#endregion

        #region New Methods added on 7/15/2011 version 2.3.5

        /// <summary>
        /// Opens the file with the settings password and searches every SETs group under each
        /// SETTING child of the root for a node whose first attribute equals nodename, returning
        /// its second attribute. The break only leaves the innermost loop, so a later match in
        /// another group replaces an earlier one. Returns an empty string when nothing matches and
        /// the literal "catch" on any exception.
        /// </summary>
        public static string GetIndividualSetpoint(string filename, string nodename)
        {
            string setpoint = "";
            try
            {
                FileStream fs = null;
                XmlReader reader = CreateDecryptReader(filename, CArchive.SettingFilePassWord, ref fs);
                XmlDocument deviceSetpointDoc = new XmlDocument();
                deviceSetpointDoc.Load(reader);

                //parse setpoint node          
                foreach (XmlNode node in deviceSetpointDoc.DocumentElement.ChildNodes)
                {
                    if (node.Name == "SETTING")
                    {
                        foreach (XmlNode s in node.ChildNodes)
                        {
                            if (s.Name == "SETs")
                            {
                                foreach (XmlNode t in s.ChildNodes)
                                {
                                    if (t.Attributes[0].Value.Equals(nodename))
                                    {
                                        { setpoint = t.Attributes[1].Value; break; }
                                    }
                                }
                            }
                        }
                    }
                }
                fs.Close();
            }
            catch
            {
                setpoint = "catch";
            }
            return setpoint;
        }

        /// <summary>
        /// Same lookup as GetIndividualSetpoint: a match's second attribute, empty when none is
        /// found, "catch" on any exception.
        /// </summary>
        public static string GetIndividualDeviceName(string filename, string nodename)
        {
            string devStr = "";
            try
            {
                FileStream fs = null;
                XmlReader reader = CreateDecryptReader(filename, CArchive.SettingFilePassWord, ref fs);
                XmlDocument deviceSetpointDoc = new XmlDocument();
                deviceSetpointDoc.Load(reader);

                //parse setpoint node          
                foreach (XmlNode node in deviceSetpointDoc.DocumentElement.ChildNodes)
                {
                    if (node.Name == "SETTING")
                    {
                        foreach (XmlNode s in node.ChildNodes)
                        {
                            if (s.Name == "SETs")
                            {
                                foreach (XmlNode t in s.ChildNodes)
                                {
                                    if (t.Attributes[0].Value.Equals(nodename))
                                    {
                                        { devStr = t.Attributes[1].Value; break; }
                                    }
                                }
                            }
                        }
                    }
                }
                fs.Close();
            }
            catch
            {
                devStr = "catch";
            }
            return devStr;
        }
        #endregion
    }
}
