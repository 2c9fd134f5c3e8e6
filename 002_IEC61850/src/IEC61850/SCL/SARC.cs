using System;

namespace IEC61850.SCL
{
    /// <summary>
    /// Logical node SARC. FACntRs and FADet are the mandatory objects.
    /// </summary>
    public class SARC : CommonLogicalNode
    {
        #region Private Members
		private DPL EENameField = null;
		private INC OpCntRsField = null;
		private INC FACntRsField = null;
		private INC ArcCntRsField = null;
		private INS EEHealthField = null;
		private SPS FADetField = null;
		private SPS SwArcDetField = null;
        #endregion
        #region Constructor
        /// <summary>
        /// The id comes from lnType, and lnClass comes from the enum member name "SARC".
        /// </summary>
        public SARC(string lnType, string iedType)
            : base(lnType, iedType)
        {
			this.id = lnType;
			this.lnClass = tLNClassEnum.SARC.ToString();
			this.iedType = iedType;
			// EEName is a DPL device nameplate, built like every other data object.
			EENameField = new DPL("EEName", lnType, iedType);
			OpCntRsField = new INC("OpCntRs", lnType, iedType);
			// The three counters are INC objects, each with its own name string.
			FACntRsField = new INC("FACntRs", lnType, iedType);
			ArcCntRsField = new INC("ArcCntRs", lnType, iedType);
			EEHealthField = new INS("EEHealth", lnType, iedType);
			FADetField = new SPS("FADet", lnType, iedType);
			SwArcDetField = new SPS("SwArcDet", lnType, iedType);
        }
        #endregion
        #region Public Properties
        // LN: Internal arc protection
        // Common Data Class: DPL
        public DPL EEName
        {
            set { EENameField = value; }
            get { return (EENameField); }
        }
        public INC OpCntRs
        {
            set {OpCntRsField = value;}
            get { return(OpCntRsField);}
        }
        /// <summary>
        /// [Required] marks FACntRs as mandatory. The other counters are optional.
        /// </summary>
        [Required]
        public INC FACntRs
        {
            set {FACntRsField = value;}
            get { return(FACntRsField);}
        }
        public INC ArcCntRs
        {
            set {ArcCntRsField = value;}
            get { return(ArcCntRsField);}
        }
		// LN: Internal arc protection
		// Common Data Class: INS
		// Data Object Description: EEHealth
		public INS EEHealth
		{
		    set {EEHealthField = value;}
		    get { return(EEHealthField);}
		}
		// LN: Internal arc protection
		// Common Data Class: SPS
		// Data Object Description: FADet
		[Required]
		public SPS FADet
		{
		    set {FADetField = value;}
		    get { return(FADetField);}
		}
		// LN: Internal arc protection
		// Common Data Class: SPS
		// Data Object Description: SwArcDet
		public SPS SwArcDet
		{
		    set {SwArcDetField = value;}
		    get { return(SwArcDetField);}
		}
        #endregion
    }
}
