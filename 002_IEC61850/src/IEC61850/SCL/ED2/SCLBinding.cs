using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;

namespace IEC61850.SCL.ED2
{
	// Hand-written Edition 2 SCL binding: only the elements and attributes the tree nodes, the
	// dialogs and ALLAVOED2.Object use, with the standard SCL names, read and written by
	// XmlSerializer.

	public class SCL
	{
		public const string Namespace = "http://www.iec.ch/61850/2003/SCL";

		[XmlElement("IED")]
		public tIED[] IED { get; set; }

		public tDataTypeTemplates DataTypeTemplates { get; set; }

		/// <summary>
		/// Reads an SCL file (.icd, .cid, .scd) into this binding.
		/// </summary>
		public static SCL Read(string file)
		{
			using (StreamReader reader = new StreamReader(file))
				return (SCL)new XmlSerializer(typeof(SCL), Namespace).Deserialize(reader);
		}
	}

	public class tIED
	{
		[XmlAttribute]
		public string name { get; set; }

		public tServices Services { get; set; }

		[XmlElement("AccessPoint")]
		public tAccessPoint[] AccessPoint { get; set; }
	}

	public class tServices
	{
		public tServiceWithMax ConfDataSet { get; set; }
		public tServiceWithMax ConfReportControl { get; set; }
		public tServiceWithMax GOOSE { get; set; }
	}

	public class tServiceYesNo { }
	public class tConfLNs { }

	public class tServiceWithMax : INotifyPropertyChanged
	{
		private uint maxField;

		[XmlAttribute]
		public uint max
		{
			get { return maxField; }
			set { maxField = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("max")); }
		}

		public event PropertyChangedEventHandler PropertyChanged;
	}

	public class tAccessPoint
	{
		[XmlAttribute]
		public string name { get; set; }

		public tServer Server { get; set; }
	}

	public class tServer
	{
		[XmlElement("LDevice")]
		public tLDevice[] LDevice { get; set; }
	}

	public class tLDevice
	{
		[XmlAttribute]
		public string inst { get; set; }

		public tLN0 LN0 { get; set; }

		[XmlElement("LN")]
		public tLN[] LN { get; set; }
	}

	public class tAnyLN
	{
		[XmlAttribute]
		public string lnType { get; set; }

		[XmlElement("DOI")]
		public tDOI[] DOI { get; set; }

		[XmlElement("DataSet")]
		public tDataSet[] DataSet { get; set; }

		[XmlElement("ReportControl")]
		public tReportControl[] ReportControl { get; set; }

		[XmlElement("LogControl")]
		public tLogControl[] LogControl { get; set; }

		public tInputs Inputs { get; set; }
	}

	public class tLN : tAnyLN
	{
		[XmlAttribute]
		public string prefix { get; set; }

		[XmlAttribute]
		public string lnClass { get; set; }

		[XmlAttribute]
		public string inst { get; set; }
	}

	public class tLN0 : tAnyLN
	{
		[XmlElement("GSEControl")]
		public tGSEControl[] GSEControl { get; set; }

		[XmlElement("SampledValueControl")]
		public tSampledValueControl[] SampledValueControl { get; set; }

		public tSettingControl SettingControl { get; set; }
	}

	public class tDataSet
	{
		[XmlAttribute]
		public string name { get; set; }

		[XmlElement("FCDA")]
		public tFCDA[] FCDA { get; set; }
	}

	public class tFCDA
	{
		[XmlAttribute]
		public string ldInst { get; set; }

		[XmlAttribute]
		public string prefix { get; set; }

		[XmlAttribute]
		public string lnClass { get; set; }

		[XmlAttribute]
		public string lnInst { get; set; }

		[XmlAttribute]
		public string doName { get; set; }

		[XmlAttribute]
		public string daName { get; set; }

		[XmlAttribute]
		public tFCEnum fc { get; set; }
	}

	public enum tFCEnum { ST, MX, CO, SP, SG, SE, SV, CF, DC, EX, SR, BL, OR }

	public class tControl
	{
		[XmlAttribute]
		public string name { get; set; }

		[XmlAttribute]
		public string datSet { get; set; }
	}

	public class tControlWithIEDName : tControl
	{
		[XmlElement("IEDName")]
		public tControlWithIEDNameIEDName[] IEDName { get; set; }
	}

	/// <summary>
	/// A subscriber of a control block: its IED name (the text), access point and logical device.
	/// </summary>
	public class tControlWithIEDNameIEDName
	{
		[XmlAttribute]
		public string apRef { get; set; }

		[XmlAttribute]
		public string ldInst { get; set; }

		[XmlText]
		public string Value { get; set; }
	}

	public class tGSEControl : tControlWithIEDName
	{
		[XmlAttribute]
		public string appID { get; set; }
	}

	public class tSampledValueControl : tControlWithIEDName { }
	public class tLogControl : tControl { }

	public class tReportControl : tControl
	{
		public tRptEnabled RptEnabled { get; set; }
	}

	public class tRptEnabled
	{
		[XmlElement("ClientLN")]
		public tClientLN[] ClientLN { get; set; }
	}

	public class tClientLN { }
	public class tSettingControl { }

	public class tInputs
	{
		[XmlElement("ExtRef")]
		public tExtRef[] ExtRef { get; set; }
	}

	public class tExtRef
	{
		[XmlAttribute]
		public string iedName { get; set; }

		[XmlAttribute]
		public string ldInst { get; set; }

		[XmlAttribute]
		public string prefix { get; set; }

		[XmlAttribute]
		public string lnClass { get; set; }

		[XmlAttribute]
		public string lnInst { get; set; }

		[XmlAttribute]
		public string doName { get; set; }

		[XmlAttribute]
		public string daName { get; set; }
	}

	public class tDOI
	{
		[XmlAttribute]
		public string name { get; set; }

		[XmlElement("SDI")]
		public tSDI[] SDI { get; set; }

		[XmlElement("DAI")]
		public tDAI[] DAI { get; set; }
	}

	public class tSDI
	{
		[XmlAttribute]
		public string name { get; set; }

		[XmlElement("SDI")]
		public tSDI[] SDI { get; set; }

		[XmlElement("DAI")]
		public tDAI[] DAI { get; set; }

		public void AddDAI(tDAI dai)
		{
			tDAI[] list = DAI ?? new tDAI[0];
			System.Array.Resize(ref list, list.Length + 1);
			list[list.Length - 1] = dai;
			DAI = list;
		}
	}

	public class tDAI
	{
		[XmlAttribute]
		public string name { get; set; }
	}

	public class tDataTypeTemplates
	{
		[XmlElement("LNodeType")]
		public tLNodeType[] LNodeType { get; set; }

		[XmlElement("DOType")]
		public tDOType[] DOType { get; set; }
	}

	public class tLNodeType
	{
		[XmlAttribute]
		public string id { get; set; }

		[XmlAttribute]
		public string lnClass { get; set; }

		[XmlElement("DO")]
		public tDO[] DO { get; set; }
	}

	public class tDO
	{
		[XmlAttribute]
		public string name { get; set; }

		[XmlAttribute]
		public string type { get; set; }
	}

	public class tDOType
	{
		[XmlAttribute]
		public string id { get; set; }

		[XmlElement("SDO")]
		public tSDO[] SDO { get; set; }

		[XmlElement("DA")]
		public tDA[] DA { get; set; }
	}

	public class tSDO
	{
		[XmlAttribute]
		public string name { get; set; }

		[XmlAttribute]
		public string type { get; set; }
	}

	/// <summary>
	/// A data attribute of a DOType; its tree node relabels itself on PropertyChanged.
	/// </summary>
	public class tDA : INotifyPropertyChanged
	{
		private string nameField, bTypeField, typeField;
		private tFCEnum fcField;

		[XmlAttribute]
		public string name { get { return nameField; } set { nameField = value; Changed("name"); } }

		[XmlAttribute]
		public string bType { get { return bTypeField; } set { bTypeField = value; Changed("bType"); } }

		[XmlAttribute]
		public string type { get { return typeField; } set { typeField = value; Changed("type"); } }

		[XmlAttribute]
		public tFCEnum fc { get { return fcField; } set { fcField = value; Changed("fc"); } }

		public event PropertyChangedEventHandler PropertyChanged;

		private void Changed(string property)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property));
		}
	}

	/// <summary>
	/// The GOOSE address of a control block (Communication); its tree node relabels itself on
	/// PropertyChanged.
	/// </summary>
	public class tGSE : INotifyPropertyChanged
	{
		private string ldInstField, cbNameField;

		[XmlAttribute]
		public string ldInst { get { return ldInstField; } set { ldInstField = value; Changed("ldInst"); } }

		[XmlAttribute]
		public string cbName { get { return cbNameField; } set { cbNameField = value; Changed("cbName"); } }

		[XmlArrayItem("P")]
		public tP[] Address { get; set; }

		public event PropertyChangedEventHandler PropertyChanged;

		private void Changed(string property)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property));
		}
	}

	public class tP
	{
		[XmlAttribute]
		public string type { get; set; }

		[XmlText]
		public string Value { get; set; }
	}

	// Element types that SCLBindingClass.cs names.
	public class tVoltage { }
	public class tBay : tEquipmentContainer { }
}
