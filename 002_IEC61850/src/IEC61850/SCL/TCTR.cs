using System;

namespace IEC61850.SCL
{
    /// <summary>
    /// Logical node TCTR. Amp, a sampled value, is its only [Required] object.
    /// </summary>
    public class TCTR : CommonLogicalNode
    {
        #region Private Members
        private ASG ARtgField = null;
		private ASG HzRtgField = null;
		private ASG RatField = null;
		private ASG CorField = null;
		private ASG AngCorField = null;
		private DPL EENameField = null;
        private INS EEHealthField = null;
		private INS OpTmhField = null;
		private SAV AmpField = null;
        #endregion
        #region Constructor
        /// <summary>
        /// The id comes from lnType, and each data object gets lnType and iedType.
        /// </summary>
        public TCTR(string lnType, string iedType)
            : base(lnType, iedType)
        {
			this.id = lnType;
			// lnClass reads "TCTR", taken from tLNClassEnum.
			this.lnClass = tLNClassEnum.TCTR.ToString();
			this.iedType = iedType;
			// ARtg, HzRtg, Rat, Cor and AngCor are ASG settings, each with its own name string.
			ARtgField = new ASG("ARtg", lnType, iedType);
			HzRtgField = new ASG("HzRtg", lnType, iedType);
			RatField = new ASG("Rat", lnType, iedType);
			CorField = new ASG("Cor", lnType, iedType);
			AngCorField = new ASG("AngCor", lnType, iedType);
            EENameField = new DPL("EEName", lnType, iedType);
            EEHealthField = new INS("EEHealth", lnType, iedType);
			OpTmhField = new INS("OpTmh", lnType, iedType);
			// Amp is a SAV, the sampled-value class, unlike the MV objects on the other nodes.
			AmpField = new SAV("Amp", lnType, iedType);
        }
        #endregion
        #region Public Properties
        // LN: Current transformer settings
        // Common Data Class: ASG
        // Data Object Description: ARtg
        public ASG ARtg
        {
            set { ARtgField = value; }
            get { return (ARtgField); }
        }
        // LN: Current transformer settings
        // Common Data Class: ASG
        // Data Object Description: HzRtg 
        public ASG HzRtg
        {
            set { HzRtgField = value; }
            get { return (HzRtgField); }
        }
        // LN: Current transformer settings
        // Common Data Class: ASG
        // Data Object Description: Rat 
        public ASG Rat
        {
            set { RatField = value; }
            get { return (RatField); }
        }
        // LN: Current transformer settings
        // Common Data Class: ASG
        // Data Object Description: Cor 
        public ASG Cor
        {
            set { CorField = value; }
            get { return (CorField); }
        }
        // LN: Current transformer settings
        // Common Data Class: ASG
        // Data Object Description: AngCor 
        public ASG AngCor
        {
            set { AngCorField = value; }
            get { return (AngCorField); }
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
		// Data Object Description: Amp
		[Required]
		public SAV Amp
		{
		    set {AmpField = value;}
		    get { return(AmpField);}
		}
        #endregion
    }
}
