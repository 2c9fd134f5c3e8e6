/*
 * Describes the DPL common data class as a DOData carrying nine VisString255 text attributes. The
 * name-space entries cdcName, cdcNs and dataNs use functional constraint EX, and the six device
 * description entries use DC. The constructor sets cdc, id and iedType, then builds each attribute
 * from its name alone; the properties only pass the backing fields through, and vendor is the
 * single one marked [Required].
 */
using System.Xml.Serialization;
using System.ComponentModel;

namespace IEC61850.SCL.ED2
{
	public class DPL : DOData
	{
		private VisString255 cdcNameField;
		private VisString255 cdcNsField;
		private VisString255 dataNsField;
		private VisString255 hwRevField;
		private VisString255 locationField;
		private VisString255 modelField;
		private VisString255 serNumField;
		private VisString255 swRevField;
		private VisString255 vendorField;

		/// <summary>
		/// As in the other classes, the base receives lnType + name, so lnType "LPHD" with name
		/// "PhyNam" gives "LPHDPhyNam".
		/// </summary>
		public DPL(string name, string lnType, string iedType) : base(name, lnType + name) 
		{
			cdc = "DPL";
			id = type;
			this.iedType = iedType;
			
			cdcNameField = new VisString255("cdcName", tFCEnum.EX); 
			cdcNsField = new VisString255("cdcNs", tFCEnum.EX); 
			dataNsField = new VisString255("dataNs", tFCEnum.EX); 
			// hwRev through vendor all share functional constraint DC. Unlike in DPC, no attribute
			// here takes iedType or id, so nothing in this constructor depends on the id
			// assignment above.
			hwRevField = new VisString255("hwRev", tFCEnum.DC); 
			locationField = new VisString255("location", tFCEnum.DC); 
			modelField = new VisString255("model", tFCEnum.DC); 
			serNumField = new VisString255("serNum", tFCEnum.DC); 
			swRevField = new VisString255("swRev", tFCEnum.DC); 
			vendorField = new VisString255("vendor", tFCEnum.DC); 
		}
		
		[Browsable(false)]
		public VisString255 cdcName {
			get {
				return cdcNameField;
			}
			set {
				cdcNameField = value;
			}
		}

		[Browsable(false)]
		public VisString255 cdcNs {
			get {
				return cdcNsField;
			}
			set {
				cdcNsField = value;
			}
		}

		[Browsable(false)]
		public VisString255 dataNs {
			get {
				return dataNsField;
			}
			set {
				dataNsField = value;
			}
		}

		[Browsable(false)]
		public VisString255 hwRev {
			get {
				return hwRevField;
			}
			set {
				hwRevField = value;
			}
		}

		[Browsable(false)]
		public VisString255 location {
			get {
				return locationField;
			}
			set {
				locationField = value;
			}
		}

		[Browsable(false)]
		public VisString255 model {
			get {
				return modelField;
			}
			set {
				modelField = value;
			}
		}

		[Browsable(false)]
		public VisString255 serNum {
			get {
				return serNumField;
			}
			set {
				serNumField = value;
			}
		}

		[Browsable(false)]
		public VisString255 swRev {
			get {
				return swRevField;
			}
			set {
				swRevField = value;
			}
		}

		[Required]
		[Browsable(false)]
		public VisString255 vendor {
			get {
				return vendorField;
			}
			set {
				vendorField = value;
			}
		}
	}
}
