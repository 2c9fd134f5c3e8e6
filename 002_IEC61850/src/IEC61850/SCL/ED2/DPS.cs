/*
 * Models the DPS common data class: a status-only DOData with the same status, substitution and
 * description attributes as DPC but no control or configuration members. The constructor tags q,
 * stVal and t with ST, the four substitution attributes with SV, d and dU with DC, and the three
 * name-space strings with EX. stVal and subVal are built from the functional constraint alone, so
 * no attribute here depends on iedType or id. Properties expose the backing fields unchanged.
 */
using System.Xml.Serialization;
using System.ComponentModel;

namespace IEC61850.SCL.ED2
{
	public class DPS : DOData
	{
		private VisString255 cdcNameField;
		private VisString255 cdcNsField;
		private VisString255 dField;
		private VisString255 dataNsField;
		private Unicode255 dUField;
		private Quality qField;
		private stVal stValField;
		private BOOLEAN subEnaField;
		private VisString64 subIDField;
		private Quality subQField;
		private subVal subValField;
		private Timestamp tField;

		/// <summary>
		/// lnType + name forms the base's second argument, e.g. "XSWI" and "Pos" give "XSWIPos". id
		/// is then read back from the inherited type member.
		/// </summary>
		public DPS(string name, string lnType, string iedType) : base(name, lnType + name) 
		{
			cdc = "DPS";
			id = type;
			this.iedType = iedType;
			
			cdcNameField = new VisString255("cdcName", tFCEnum.EX); 
			cdcNsField = new VisString255("cdcNs", tFCEnum.EX); 
			dField = new VisString255("d", tFCEnum.DC); 
			dataNsField = new VisString255("dataNs", tFCEnum.EX); 
			dUField = new Unicode255("dU", tFCEnum.DC); 
			// q shares the ST constraint with stVal and t. subQ below reuses the Quality type
			// under SV, so the same type appears twice with different names and constraints.
			qField = new Quality("q", tFCEnum.ST); 
			stValField = new stVal(tFCEnum.ST); 
			subEnaField = new BOOLEAN("subEna", tFCEnum.SV); 
			subIDField = new VisString64("subID", tFCEnum.SV); 
			subQField = new Quality("subQ", tFCEnum.SV); 
			subValField = new subVal(tFCEnum.SV); 
			tField = new Timestamp("t", tFCEnum.ST); 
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
		public VisString255 d {
			get {
				return dField;
			}
			set {
				dField = value;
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
		public Unicode255 dU {
			get {
				return dUField;
			}
			set {
				dUField = value;
			}
		}

		/// <summary>
		/// q, stVal and t are the only properties marked [Required]. Like all the others, they are
		/// hidden from designers via Browsable(false) and accept any value, null included.
		/// </summary>
		[Required]
		[Browsable(false)]
		public Quality q {
			get {
				return qField;
			}
			set {
				qField = value;
			}
		}

		[Required]
		[Browsable(false)]
		public stVal stVal {
			get {
				return stValField;
			}
			set {
				stValField = value;
			}
		}

		[Browsable(false)]
		public BOOLEAN subEna {
			get {
				return subEnaField;
			}
			set {
				subEnaField = value;
			}
		}

		[Browsable(false)]
		public VisString64 subID {
			get {
				return subIDField;
			}
			set {
				subIDField = value;
			}
		}

		[Browsable(false)]
		public Quality subQ {
			get {
				return subQField;
			}
			set {
				subQField = value;
			}
		}

		[Browsable(false)]
		public subVal subVal {
			get {
				return subValField;
			}
			set {
				subValField = value;
			}
		}

		[Required]
		[Browsable(false)]
		public Timestamp t {
			get {
				return tField;
			}
			set {
				tField = value;
			}
		}
	}
}
