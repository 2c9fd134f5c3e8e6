using System;

namespace IEC61850.SCL
{
    /// <summary>
    /// Logical node TVTR. It matches TCTR except that it uses VRtg and Vol in place of ARtg and
    /// Amp, and adds FuFail. Vol is its only [Required] object.
    /// </summary>
    public class TVTR : CommonLogicalNode
    {
        #region Private Members
        private ASG VRtgField = null;
		private ASG HzRtgField = null;
		private ASG RatField = null;
		private ASG CorField = null;
		private ASG AngCorField = null;
		private DPL EENameField = null;
        private INS EEHealthField = null;
		private INS OpTmhField = null;
		private SAV VolField = null;
		private SPS FuFailField = null;
        #endregion
        #region Constructor
        public TVTR(string lnType, string iedType)
            : base(lnType, iedType)
        {
			// The id comes from lnType. lnClass reads "TVTR", the enum member name.
			this.id = lnType;
			this.lnClass = tLNClassEnum.TVTR.ToString();
			this.iedType = iedType;
			VRtgField = new ASG("VRtg", lnType, iedType);
			HzRtgField = new ASG("HzRtg", lnType, iedType);
			RatField = new ASG("Rat", lnType, iedType);
			CorField = new ASG("Cor", lnType, iedType);
			AngCorField = new ASG("AngCor", lnType, iedType);
			EENameField = new DPL("EEName", lnType, iedType);
			EEHealthField = new INS("EEHealth", lnType, iedType);
			OpTmhField = new INS("OpTmh", lnType, iedType);
			// Vol is a SAV sampled value, and FuFail is an optional SPS flag.
			VolField = new SAV("Vol", lnType, iedType);
			FuFailField = new SPS("FuFail", lnType, iedType);
        }
        #endregion
        #region Public Properties
        // LN: Voltage transformer settings
        // Common Data Class: ASG
        // Data Object Description: VRtg
        public ASG VRtg
        {
            set { VRtgField = value; }
            get { return (VRtgField); }
        }
		// LN: Voltage transformer settings
		// Common Data Class: ASG
		// Data Object Description: HzRtg
		public ASG HzRtg
		{
		    set {HzRtgField = value;}
		    get { return(HzRtgField);}
		}
		// LN: Voltage transformer settings
		// Common Data Class: ASG
		// Data Object Description: Rat
		public ASG Rat
		{
		    set {RatField = value;}
		    get { return(RatField);}
		}
		// LN: Voltage transformer settings
		// Common Data Class: ASG
		// Data Object Description: Cor
		public ASG Cor
		{
		    set {CorField = value;}
		    get { return(CorField);}
		}
		// LN: Voltage transformer settings
		// Common Data Class: ASG
		// Data Object Description: AngCor
		public ASG AngCor
		{
		    set {AngCorField = value;}
		    get { return(AngCorField);}
		}
        // LN: EENameStatus
        // Common Data Class: DPL
        public DPL EEName
        {
            set { EENameField = value; }
            get { return (EENameField); }
        }
        // LN: EENameStatus
        // Common Data Class: INS
        // Data Object Description: EEHealth
        public INS EEHealth
        {
            set { EEHealthField = value; }
            get { return (EEHealthField); }
        }
		// LN: EENameStatus
		// Common Data Class: INS
		// Data Object Description: OpTmh
		public INS OpTmh
		{
		    set {OpTmhField = value;}
		    get { return(OpTmhField);}
		}
		// LN: EENameStatus
		// Common Data Class: SAV
		// Data Object Description: Vol
		[Required]
		public SAV Vol
		{
		    set {VolField = value;}
		    get { return(VolField);}
		}
		// LN: EENameStatus
		// Common Data Class: SPS
		// Data Object Description: FuFail
		public SPS FuFail
		{
		    set {FuFailField = value;}
		    get { return(FuFailField);}
		}
        #endregion
    }
}
