using System.IO;
using System.Xml.Serialization;

namespace IEC61850.SCL
{
	// Hand-written Edition 1 SCL binding: only the elements and attributes the tree nodes and
	// SCLBindingClass.cs use, with the standard SCL names, read and written by XmlSerializer.

	public class SCL
	{
		public const string Namespace = "http://www.iec.ch/61850/2003/SCL";

		[XmlElement("IED")]
		public tIED[] IED { get; set; }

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
	}

	/// <summary>
	/// The services an IED declares; a service it does not declare stays null.
	/// </summary>
	public class tServices
	{
		public tServiceYesNo GetDirectory { get; set; }
		public tServiceYesNo GetDataObjectDefinition { get; set; }
		public tServiceYesNo DataObjectDirectory { get; set; }
		public tServiceYesNo GetDataSetValue { get; set; }
		public tServiceYesNo SetDataSetValue { get; set; }
		public tServiceYesNo DataSetDirectory { get; set; }
		public tServiceWithMax ConfDataSet { get; set; }
		public tServiceWithMax DynDataSet { get; set; }
		public tServiceYesNo ReadWrite { get; set; }
		public tServiceYesNo TimerActivatedControl { get; set; }
		public tServiceWithMax ConfReportControl { get; set; }
		public tServiceYesNo GetCBValues { get; set; }
		public tServiceWithMax ConfLogControl { get; set; }
		public tReportSettings ReportSettings { get; set; }
		public tLogSettings LogSettings { get; set; }
		public tGSESettings GSESettings { get; set; }
		public tSMVSettings SMVSettings { get; set; }
		public tServiceYesNo GSEDir { get; set; }
		public tServiceWithMax GOOSE { get; set; }
		public tServiceYesNo FileHandling { get; set; }
		public tConfLNs ConfLNs { get; set; }
		public tClientServices ClientServices { get; set; }
	}

	public class tServiceYesNo { }

	public class tServiceWithMax
	{
		[XmlAttribute]
		public uint max { get; set; }
	}

	public class tReportSettings { }
	public class tLogSettings { }
	public class tGSESettings { }
	public class tSMVSettings { }
	public class tConfLNs { }
	public class tClientServices { }
	public class tHeader { }
	public class tSettingControl { }

	public class tEnumType
	{
		[XmlAttribute]
		public string id { get; set; }
	}

	// Bases and element types that SCLBindingClass.cs names.
	public class tUnNaming { }

	public class tNaming : tUnNaming
	{
		[XmlAttribute]
		public string name { get; set; }
	}

	public class tControl : tNaming
	{
		[XmlAttribute]
		public string datSet { get; set; }
	}

	public class tControlWithIEDName : tControl { }
	public enum tGSEControlTypeEnum { GSSE, GOOSE }
	public class tExtRef { }
	public class tEquipmentContainer : tNaming { }
	public class tVoltageLevel : tEquipmentContainer { }
	public class tFunction : tNaming { }
	public class tAbstractDataAttribute : tUnNaming { }
}
