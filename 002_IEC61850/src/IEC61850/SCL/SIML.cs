using System;

namespace IEC61850.SCL
{
    /// <summary>
    /// Logical node SIML. InsAlm is its only [Required] object.
    /// </summary>
    public class SIML : CommonLogicalNode
    {
        #region Private Members
        private DPL EENameField = null;
        private INS EEHealthField = null;
        private MV TmpField = null;
        private MV LevField = null;
        private MV PresField = null;
        private MV H2OField = null;
        private MV H2OTmpField = null;
        private MV H2Field = null;
        private SPS InsAlmField = null;
        private SPS InsBlkField = null;
        private SPS InsTrField = null;
        private SPS TmpAlmField = null;
        private SPS PresTrField = null;
        private SPS PresAlmField = null;
        private SPS GasInsAlmField = null;
        private SPS GasInsTrField = null;
        private SPS GasFlwTrField = null;
        private SPS InsLevMaxField = null;
        private SPS InsLevMinField = null;
        private SPS H2AlmField = null;
        private SPS MstAlmField = null;
        #endregion
        #region Constructor
        /// <summary>
        /// lnType is the node id and is passed to each data object with iedType.
        /// </summary>
        public SIML(string lnType, string iedType)
            : base(lnType, iedType)
        {
			this.id = lnType;
			// lnClass reads "SIML", the enum member name.
			this.lnClass = tLNClassEnum.SIML.ToString();
			this.iedType = iedType;
            // Each object is named after its property. Keep the strings and property names in
            // step.
            EENameField = new DPL("EEName", lnType, iedType);
            EEHealthField = new INS("EEHealth", lnType, iedType);
            // The MV measurements Tmp, Lev, Pres, H2O, H2OTmp and H2 come first, then the SPS
            // alarms and trips.
            TmpField = new MV("Tmp", lnType, iedType);
			LevField = new MV("Lev", lnType, iedType); 
			PresField = new MV("Pres", lnType, iedType);
			H2OField = new MV("H2O", lnType, iedType);
			H2OTmpField = new MV("H2OTmp", lnType, iedType);
			H2Field = new MV("H2", lnType, iedType);
            InsAlmField = new SPS("InsAlm", lnType, iedType);
            InsBlkField = new SPS("InsBlk", lnType, iedType);
            InsTrField = new SPS("InsTr", lnType, iedType);
			// This assignment runs after the earlier one for the same field, so only the later
			// object remains referenced.
			InsAlmField = new SPS("InsAlm", lnType, iedType);
			PresTrField = new SPS("PresTr", lnType, iedType);
			PresAlmField = new SPS("PresAlm", lnType,iedType);
			GasInsAlmField = new SPS("GasInsAlm", lnType, iedType);
			GasInsTrField = new SPS("GasInsTr", lnType, iedType);
			GasFlwTrField = new SPS("GasFlwTr", lnType, iedType);
			InsLevMaxField = new SPS("InsLevMax", lnType, iedType);
			InsLevMinField = new SPS("InsLevMin", lnType, iedType);
			H2AlmField = new SPS("H2Alm", lnType, iedType);
			MstAlmField = new SPS("MstAlm", lnType, iedType);
			// TmpAlm is assigned last, after the other SPS flags. Its place in the sequence has no
			// effect on the other fields.
			TmpAlmField = new SPS("TmpAlm", lnType, iedType);
        }
        #endregion
        #region Public Properties
        // LN: EENameStatus
        // Common Data Class: DPL
        public DPL EEName
        {
            // The setter replaces the constructor default, and null is accepted.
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
        // Common Data Class: MV
        // Data Object Description: Tmp
        public MV Tmp
        {
            set { TmpField = value; }
            get { return (TmpField); }
        }
        // LN: Insulation medium supervision (liquid)
        // Common Data Class: MV
        // Data Object Description: Lev
        public MV Lev
        {
            set { LevField = value; }
            get { return (LevField); }
        }
        // LN: Insulation medium supervision (liquid)
        // Common Data Class: MV
        // Data Object Description: Pres
        public MV Pres
        {
            set { PresField = value; }
            get { return (PresField); }
        }
        // LN: Insulation medium supervision (liquid)
        // Common Data Class: MV
        // Data Object Description: H2O
        public MV H2O
        {
            set { H2OField = value; }
            get { return (H2OField); }
        }
        // LN: Insulation medium supervision (liquid)
        // Common Data Class: MV
        // Data Object Description: H2OTmp
        public MV H2OTmp
        {
            set { H2OTmpField = value; }
            get { return (H2OTmpField); }
        }
        // LN: Insulation medium supervision (liquid)
        // Common Data Class: MV
        // Data Object Description: H2
        public MV H2
        {
            set { H2Field = value; }
            get { return (H2Field); }
        }
        // LN: Insulation medium supervision (liquid)
        // Common Data Class: SPS
        // Data Object Description: InsAlm
        [Required]
        public SPS InsAlm
        {
            set { InsAlmField = value; }
            get { return (InsAlmField); }
        }
        // LN: Insulation medium supervision (liquid)
        // Common Data Class: SPS
        // Data Object Description: InsBlk
        public SPS InsBlk
        {
            set { InsBlkField = value; }
            get { return (InsBlkField); }
        }
        // LN: Insulation medium supervision (liquid)
        // Common Data Class: SPS
        // Data Object Description: InsTr
        public SPS InsTr
        {
            set { InsTrField = value; }
            get { return (InsTrField); }
        }
        // LN: Insulation medium supervision (liquid)
        // Common Data Class: SPS
        // Data Object Description: TmpAlm
        public SPS TmpAlm
        {
            set { TmpAlmField = value; }
            get { return (TmpAlmField); }
        }
		// LN: Insulation medium supervision (liquid)
		// Common Data Class: SPS
		// Data Object Description: PresTr
		public SPS PresTr
		{
		    set {PresTrField = value;}
		    get { return(PresTrField);}
		}
		// LN: Insulation medium supervision (liquid)
		// Common Data Class: SPS
		// Data Object Description: PresAlm
		public SPS PresAlm
		{
		    set {PresAlmField = value;}
		    get { return(PresAlmField);}
		}
		// LN: Insulation medium supervision (liquid)
		// Common Data Class: SPS
		// Data Object Description: GasInsAlm
		public SPS GasInsAlm
		{
		    // GasInsAlm, GasInsTr and GasFlwTr are SPS flags that are independent of the pressure
		    // flags above.
		    set {GasInsAlmField = value;}
		    get { return(GasInsAlmField);}
		}
		// LN: Insulation medium supervision (liquid)
		// Common Data Class: SPS
		// Data Object Description: GasInsTr
		public SPS GasInsTr
		{
		    set {GasInsTrField = value;}
		    get { return(GasInsTrField);}
		}
		// LN: Insulation medium supervision (liquid)
		// Common Data Class: SPS
		// Data Object Description: GasFlwTr
		public SPS GasFlwTr
		{
		    set {GasFlwTrField = value;}
		    get { return(GasFlwTrField);}
		}
		// LN: Insulation medium supervision (liquid)
		// Common Data Class: SPS
		// Data Object Description: InsLevMax
		public SPS InsLevMax
		{
		    set {InsLevMaxField = value;}
		    get { return(InsLevMaxField);}
		}
		// LN: Insulation medium supervision (liquid)
		// Common Data Class: SPS
		// Data Object Description: InsLevMin
		public SPS InsLevMin
		{
		    set {InsLevMinField = value;}
		    get { return(InsLevMinField);}
		}
		// LN: Insulation medium supervision (liquid)
		// Common Data Class: SPS
		// Data Object Description: H2Alm
		public SPS H2Alm
		{
		    // H2Alm and MstAlm are separate SPS alarms with no link to the H2 and H2O
		    // measurements.
		    set {H2AlmField = value;}
		    get { return(H2AlmField);}
		}
		// LN: Insulation medium supervision (liquid)
		// Common Data Class: SPS
		// Data Object Description: MstAlm
		public SPS MstAlm
		{
		    set {MstAlmField = value;}
		    get { return(MstAlmField);}
		}
        #endregion
    }
}
