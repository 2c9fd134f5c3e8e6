/*
 * Models the DPC common data class as a DOData whose constructor builds one attribute object per
 * data attribute. Each object is labelled with its attribute name and an IEC 61850 functional
 * constraint: EX for name-space entries, DC for descriptions, CF for configuration, ST for status,
 * SV for substitution and CO for control. Every attribute is held in a private field and exposed
 * through a get/set property hidden from designers by Browsable(false); ctlModel, q, stVal and t
 * carry [Required]. The context-dependent types (ctlModel, origin, PulseConfig, sboClass, SBOw,
 * Oper, Cancel) receive the IED type and the object's id, so the constructor must set id before
 * creating them.
 */
using System.Xml.Serialization;
using System.ComponentModel;

namespace IEC61850.SCL.ED2
{
	public class DPC : DOData
	{
		private VisString255 cdcNameField;
		private VisString255 cdcNsField;
		private ctlModel ctlModelField;
		private INT8U ctlNumField;
		private BOOLEAN ctlValField;
		private VisString255 dField;
		private VisString255 dataNsField;
		private Unicode255 dUField;
		private Timestamp operTmField;
		private origin originField;
		private PulseConfig PulseConfigField;
		private Quality qField;
		private sboClass sboClassField;
		private INT32U sboTimeoutField;
		private BOOLEAN stSeldField;
		private stVal stValField;
		private BOOLEAN subEnaField;
		private VisString64 subIDField;
		private Quality subQField;
		private subVal subValField;
		private Timestamp tField;
		private VisString65 SBOField;
		private SBOw SBOwField;
		private Oper OperField;
		private Cancel CancelField;

		/// <summary>
		/// The second base argument is the logical node type with the data object name appended,
		/// e.g. lnType "XCBR" and name "Pos" give "XCBRPos". cdc, id and iedType are then set on
		/// inherited members before any attribute is built.
		/// </summary>
		public DPC(string name, string lnType, string iedType) : base(name, lnType + name) 
		{
			cdc = "DPC";
			// id is copied from the inherited type member after the base constructor has run. The
			// later constructors that take id read it here, so moving this line below them would
			// hand them whatever id held before.
			id = type;
			this.iedType = iedType;
			
			cdcNameField = new VisString255("cdcName", tFCEnum.EX); 
			cdcNsField = new VisString255("cdcNs", tFCEnum.EX); 
			// The plain scalar attributes are named by a string literal, but ctlModel receives
			// iedType and id instead of a name.
			ctlModelField = new ctlModel(iedType, id, tFCEnum.CF); 
			ctlNumField = new INT8U("ctlNum", tFCEnum.CO); 
			ctlValField = new BOOLEAN("ctlVal", tFCEnum.CO); 
			dField = new VisString255("d", tFCEnum.DC); 
			dataNsField = new VisString255("dataNs", tFCEnum.EX); 
			dUField = new Unicode255("dU", tFCEnum.DC); 
			operTmField = new Timestamp("operTm", tFCEnum.CO); 
			originField = new origin(iedType, id, tFCEnum.CO); 
			PulseConfigField = new PulseConfig(iedType, id, tFCEnum.CF); 
			qField = new Quality("q", tFCEnum.ST); 
			sboClassField = new sboClass(iedType, id, tFCEnum.CF); 
			sboTimeoutField = new INT32U("sboTimeout", tFCEnum.CF); 
			stSeldField = new BOOLEAN("stSeld", tFCEnum.ST); 
			// stVal, and subVal further down, are created from the functional constraint alone,
			// with no name string and no IED context.
			stValField = new stVal(tFCEnum.ST); 
			subEnaField = new BOOLEAN("subEna", tFCEnum.SV); 
			subIDField = new VisString64("subID", tFCEnum.SV); 
			subQField = new Quality("subQ", tFCEnum.SV); 
			subValField = new subVal(tFCEnum.SV); 
			tField = new Timestamp("t", tFCEnum.ST); 
			// SBO is the only attribute here switched off through Visible right after
			// construction. The other control objects SBOw, Oper and Cancel are left as built.
			SBOField = new VisString65("SBO", tFCEnum.CO); SBOField.Visible = false; 
			SBOwField = new SBOw(iedType, id, tFCEnum.CO); 
			OperField = new Oper(iedType, id, tFCEnum.CO); 
			CancelField = new Cancel(iedType, id, tFCEnum.CO); 
		}
		
		/// <summary>
		/// Each property returns and replaces its backing field directly. A setter stores whatever
		/// it is given, null included, with no check, so it discards the instance created in the
		/// constructor.
		/// </summary>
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

		[Required]
		[Browsable(false)]
		public ctlModel ctlModel {
			get {
				return ctlModelField;
			}
			set {
				ctlModelField = value;
			}
		}

		[Browsable(false)]
		public INT8U ctlNum {
			get {
				return ctlNumField;
			}
			set {
				ctlNumField = value;
			}
		}

		[Browsable(false)]
		public BOOLEAN ctlVal {
			get {
				return ctlValField;
			}
			set {
				ctlValField = value;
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

		[Browsable(false)]
		public Timestamp operTm {
			get {
				return operTmField;
			}
			set {
				operTmField = value;
			}
		}

		[Browsable(false)]
		public origin origin {
			get {
				return originField;
			}
			set {
				originField = value;
			}
		}

		[Browsable(false)]
		public PulseConfig PulseConfig {
			get {
				return PulseConfigField;
			}
			set {
				PulseConfigField = value;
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
		public sboClass sboClass {
			get {
				return sboClassField;
			}
			set {
				sboClassField = value;
			}
		}

		[Browsable(false)]
		public INT32U sboTimeout {
			get {
				return sboTimeoutField;
			}
			set {
				sboTimeoutField = value;
			}
		}

		[Browsable(false)]
		public BOOLEAN stSeld {
			get {
				return stSeldField;
			}
			set {
				stSeldField = value;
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

		[Browsable(false)]
		public VisString65 SBO {
			get {
				return SBOField;
			}
			set {
				SBOField = value;
			}
		}

		[Browsable(false)]
		public SBOw SBOw {
			get {
				return SBOwField;
			}
			set {
				SBOwField = value;
			}
		}

		[Browsable(false)]
		public Oper Oper {
			get {
				return OperField;
			}
			set {
				OperField = value;
			}
		}

		[Browsable(false)]
		public Cancel Cancel {
			get {
				return CancelField;
			}
			set {
				CancelField = value;
			}
		}
	}
}
