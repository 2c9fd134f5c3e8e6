/*
 * Defines the HMV common data class: a DOData with the same attribute set as HDEL and HWYE except
 * angRef, which it does not have. The constructor builds fifteen attributes: three EX name-space
 * strings, two DC descriptions, eight CF harmonic settings including hvRef and units, and q and t
 * under MX. Each attribute is exposed through a pass-through property hidden by Browsable(false).
 */
using System.Xml.Serialization;
using System.ComponentModel;

namespace IEC61850.SCL.ED2
{
	public class HMV : DOData
	{
		private VisString255 cdcNameField;
		private VisString255 cdcNsField;
		private VisString255 dField;
		private VisString255 dataNsField;
		private Unicode255 dUField;
		private INT16U evalTmField;
		private FLOAT32 frequencyField;
		private hvRef hvRefField;
		private INT16U numCycField;
		private INT16U numHarField;
		private Quality qField;
		private INT16U rmsCycField;
		private INT32U smpRateField;
		private Timestamp tField;
		private units unitsField;

		/// <summary>
		/// The base gets lnType + name. cdc is set to "HMV", and id is copied from the inherited
		/// type member before units, which takes id, is built.
		/// </summary>
		public HMV(string name, string lnType, string iedType) : base(name, lnType + name) 
		{
			cdc = "HMV";
			id = type;
			this.iedType = iedType;
			
			cdcNameField = new VisString255("cdcName", tFCEnum.EX); 
			cdcNsField = new VisString255("cdcNs", tFCEnum.EX); 
			dField = new VisString255("d", tFCEnum.DC); 
			dataNsField = new VisString255("dataNs", tFCEnum.EX); 
			dUField = new Unicode255("dU", tFCEnum.DC); 
			evalTmField = new INT16U("evalTm", tFCEnum.CF); 
			frequencyField = new FLOAT32("frequency", tFCEnum.CF); 
			// hvRef is built from its functional constraint alone, with no name string or IED
			// context.
			hvRefField = new hvRef(tFCEnum.CF); 
			numCycField = new INT16U("numCyc", tFCEnum.CF); 
			numHarField = new INT16U("numHar", tFCEnum.CF); 
			qField = new Quality("q", tFCEnum.MX); 
			rmsCycField = new INT16U("rmsCyc", tFCEnum.CF); 
			smpRateField = new INT32U("smpRate", tFCEnum.CF); 
			tField = new Timestamp("t", tFCEnum.MX); 
			// units is the one attribute passed iedType and id, so it must stay after the id
			// assignment.
			unitsField = new units(iedType, id, tFCEnum.CF); 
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
		/// The [Required] properties here are evalTm, frequency, numCyc, numHar, q and t. hvRef,
		/// rmsCyc, smpRate, units and the name-space and description strings are not marked.
		/// </summary>
		[Required]
		[Browsable(false)]
		public INT16U evalTm {
			get {
				return evalTmField;
			}
			set {
				evalTmField = value;
			}
		}

		[Required]
		[Browsable(false)]
		public FLOAT32 frequency {
			get {
				return frequencyField;
			}
			set {
				frequencyField = value;
			}
		}

		[Browsable(false)]
		public hvRef hvRef {
			get {
				return hvRefField;
			}
			set {
				hvRefField = value;
			}
		}

		[Required]
		[Browsable(false)]
		public INT16U numCyc {
			get {
				return numCycField;
			}
			set {
				numCycField = value;
			}
		}

		[Required]
		[Browsable(false)]
		public INT16U numHar {
			get {
				return numHarField;
			}
			set {
				numHarField = value;
			}
		}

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

		[Browsable(false)]
		public INT16U rmsCyc {
			get {
				return rmsCycField;
			}
			set {
				rmsCycField = value;
			}
		}

		[Browsable(false)]
		public INT32U smpRate {
			get {
				return smpRateField;
			}
			set {
				smpRateField = value;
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

		[Browsable(false)]
		public units units {
			get {
				return unitsField;
			}
			set {
				unitsField = value;
			}
		}
	}
}
