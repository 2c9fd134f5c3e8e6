using System;

namespace IEC61850.SCL
{
    /// <summary>
    /// Logical node RSYN. Rel is its only [Required] object, and the rest are optional.
    /// </summary>
    public class RSYN : CommonLogicalNode
    {
        #region Private Members
		private ASG DifVField = null;
		private ASG DifHzField = null;
		private ASG DifAngField = null;
		private ASG DeaLinValField = null;
		private ASG LivLinValField = null;
		private ASG DeaBusValField = null;
		private ASG LivBusValField = null;
		private ING LivDeaModField = null;
		private ING PlsTmmsField = null;
		private ING BkrTmmsField = null;
		private MV DifVClcField = null;
		private MV DifHzClcField = null;
		private MV DifAngClcField = null;
		private SPC RHzField = null;
		private SPC LHzField = null;
		private SPC RVField = null;
		private SPC LVField = null;
		private SPS RelField = null;
		private SPS VIndField = null;
		private SPS AngIndField = null;
		private SPS HzIndField = null;
		private SPS SynPrgField = null;
        #endregion
        #region Constructor
        /// <summary>
        /// lnType serves as the node id and is handed to all 22 data objects, along with iedType.
        /// </summary>
        public RSYN(string lnType, string iedType)
            : base(lnType,iedType)
        {
			this.id = lnType;
			// lnClass is the text of the enum member, "RSYN".
			this.lnClass = tLNClassEnum.RSYN.ToString();
			this.iedType = iedType;
			// The names below must match the property names so each object is labelled the same as
			// the member that exposes it.
			DifVField = new ASG("DifV", lnType, iedType);
			DifHzField = new ASG("DifHz", lnType, iedType);
			DifAngField = new ASG("DifAng", lnType, iedType);
			DeaLinValField = new ASG("DeaLinVal", lnType, iedType);
			LivLinValField = new ASG("LivLinVal", lnType, iedType);
			DeaBusValField = new ASG("DeaBusVal", lnType, iedType);
			LivBusValField = new ASG("LivBusVal", lnType, iedType);
			// LivDeaMod, PlsTmms and BkrTmms are ING integer settings, while the analogue limits
			// above are ASG.
			LivDeaModField = new ING("LivDeaMod", lnType, iedType);
			PlsTmmsField = new ING("PlsTmms", lnType, iedType);
			BkrTmmsField = new ING("BkrTmms", lnType, iedType);
			// The three calculated differences are MV measured values, separate from the ASG limit
			// settings DifV, DifHz and DifAng.
			DifVClcField = new MV("DifVClc", lnType, iedType);
			DifHzClcField = new MV("DifHzClc", lnType, iedType);
			DifAngClcField = new MV("DifAngClc", lnType, iedType);
			// RHz, LHz, RV and LV are SPC controls, so each can be written as a single-point
			// command.
			RHzField = new SPC("RHz", lnType, iedType);
			LHzField = new SPC("LHz", lnType, iedType);
			RVField = new SPC("RV", lnType, iedType);
			LVField = new SPC("LV", lnType, iedType);
			RelField = new SPS("Rel", lnType, iedType);
			VIndField = new SPS("VInd", lnType, iedType);
			AngIndField = new SPS("AngInd", lnType, iedType);
			HzIndField = new SPS("HzInd", lnType, iedType);
			SynPrgField = new SPS("SynPrg", lnType, iedType);
        }
        #endregion
        #region Public Properties
		// LN: Synchro-check or synchronising settings
		// Common Data Class: ASG
		// Data Object Description: DifV
		public ASG DifV
		{
		    // Like every setter here, this replaces the constructor default and accepts null.
		    set {DifVField = value;}
		    get { return(DifVField);}
		}
		// LN: Synchro-check or synchronising settings
		// Common Data Class: ASG
		// Data Object Description: DifHz
		public ASG DifHz
		{
		    set {DifHzField = value;}
		    get { return(DifHzField);}
		}
		// LN: Synchronising settings
		// Common Data Class: ASG
		// Data Object Description: DifAng
		public ASG DifAng
		{
		    set {DifAngField = value;}
		    get { return(DifAngField);}
		}
		// LN: Synchro-check settings
		// Common Data Class: ASG
		// Data Object Description: DeaLinVal
		public ASG DeaLinVal
		{
		    set {DeaLinValField = value;}
		    get { return(DeaLinValField);}
		}
		// LN: Synchro-check settings
		// Common Data Class: ASG
		// Data Object Description: LivLinVal
		public ASG LivLinVal
		{
		    set {LivLinValField = value;}
		    get { return(LivLinValField);}
		}
		// LN: Synchro-check settings
		// Common Data Class: ASG
		// Data Object Description: DeaBusVal
		public ASG DeaBusVal
		{
		    set {DeaBusValField = value;}
		    get { return(DeaBusValField);}
		}
		// LN: Synchro-check settings
		// Common Data Class: ASG
		// Data Object Description: LivBusVal
		public ASG LivBusVal
		{
		    set {LivBusValField = value;}
		    get { return(LivBusValField);}
		}
		// LN: Synchro-check settings
		// Common Data Class: ING
		// Data Object Description: LivDeaMod
		public ING LivDeaMod
		{
		    set {LivDeaModField = value;}
		    get { return(LivDeaModField);}
		}
		// LN: Synchro-check settings
		// Common Data Class: ING
		// Data Object Description: PlsTmms
		public ING PlsTmms
		{
		    set {PlsTmmsField = value;}
		    get { return(PlsTmmsField);}
		}
		// LN: Synchro-check settings
		// Common Data Class: ING
		// Data Object Description: BkrTmms
		public ING BkrTmms
		{
		    set {BkrTmmsField = value;}
		    get { return(BkrTmmsField);}
		}
		// LN: Synchro-check or synchronising measurements
		// Common Data Class: MV
		// Data Object Description: DifVClc
		public MV DifVClc
		{
		    set {DifVClcField = value;}
		    get { return(DifVClcField);}
		}
		// LN: Synchronising measurements
		// Common Data Class: MV
		// Data Object Description: DifHzClc
		public MV DifHzClc
		{
		    set {DifHzClcField = value;}
		    get { return(DifHzClcField);}
		}
		// LN: Synchronising measurements
		// Common Data Class: MV
		// Data Object Description: DifAngClc
		public MV DifAngClc
		{
		    set {DifAngClcField = value;}
		    get { return(DifAngClcField);}
		}

		// LN: Synchronising Controls
		// Common Data Class: SPC
		// Data Object Description: RHz
		public SPC RHz
		{
		    set {RHzField = value;}
		    get { return(RHzField);}
		}
		// LN: Synchronising Controls
		// Common Data Class: SPC
		// Data Object Description: LHz
		public SPC LHz
		{
		    set {LHzField = value;}
		    get { return(LHzField);}
		}
		// LN: Synchro-check Controls
		// Common Data Class: SPC
		// Data Object Description: RV
		public SPC RV
		{
		    set {RVField = value;}
		    get { return(RVField);}
		}
		// LN: Synchro-check Controls
		// Common Data Class: SPC
		// Data Object Description: LV
		public SPC LV
		{
		    set {LVField = value;}
		    get { return(LVField);}
		}
		// LN: Synchro-check or synchronising status information
		// Common Data Class: SPS
		// Data Object Description: Rel
		[Required]
		public SPS Rel
		{
		    set {RelField = value;}
		    get { return(RelField);}
		}
		// LN: Synchro-check status information
		// Common Data Class: SPS
		// Data Object Description: VInd
		public SPS VInd
		{
		    // VInd, AngInd and HzInd are separate SPS indications with no link to the matching MV
		    // objects.
		    set {VIndField = value;}
		    get { return(VIndField);}
		}
		// LN: Synchronising status information
		// Common Data Class: SPS
		// Data Object Description: AngInd
		public SPS AngInd
		{
		    set {AngIndField = value;}
		    get { return(AngIndField);}
		}
		// LN: Synchronising status information
		// Common Data Class: SPS
		// Data Object Description: HzInd
		public SPS HzInd
		{
		    set {HzIndField = value;}
		    get { return(HzIndField);}
		}
		// LN: Synchronising status information
		// Common Data Class: SPS
		// Data Object Description: SynPrg
		public SPS SynPrg
		{
		    set {SynPrgField = value;}
		    get { return(SynPrgField);}
		}
        #endregion
    }
}
