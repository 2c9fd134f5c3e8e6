using System;

namespace IEC61850.SCL
{
    /// <summary>
    /// Logical node SIMG. InsAlm is its only [Required] object.
    /// </summary>
    public class SIMG : CommonLogicalNode
    {
        #region Private Members
        private DPL EENameField = null;
        private INS EEHealthField = null;
        private MV PresField = null;
        private MV DenField = null;
        private MV TmpField = null;
        private SPS InsAlmField = null;
        private SPS InsBlkField = null;
        private SPS InsTrField = null;
        private SPS PresAlmField = null;
        private SPS DenAlmField = null;
        private SPS TmpAlmField = null;
        private SPS InsLevMaxField = null;
        private SPS InsLevMinField = null;
        #endregion
        #region Constructor
        /// <summary>
        /// lnType is used as the node id and as the owner type of each of the 13 data objects.
        /// </summary>
        public SIMG(string lnType, string iedType)
            : base(lnType, iedType)
        {
            this.id = lnType;
            // lnClass reads "SIMG", taken from tLNClassEnum.
            this.lnClass = tLNClassEnum.SIMG.ToString();
            this.iedType = iedType;
            EENameField = new DPL("EEName", lnType, iedType);
            EEHealthField = new INS("EEHealth", lnType, iedType);
            // Pres, Den and Tmp are MV measurements, and the SPS alarms further down are separate
            // objects with no link to them.
            PresField = new MV("Pres", lnType, iedType);
            DenField = new MV("Den", lnType, iedType);
            TmpField = new MV("Tmp", lnType, iedType);
            // The order of creation follows the field list and does not matter, because each
            // object is self-contained.
            InsAlmField = new SPS("InsAlm", lnType, iedType);
            InsBlkField = new SPS("InsBlk", lnType, iedType);
            InsTrField = new SPS("InsTr", lnType, iedType);
            PresAlmField = new SPS("PresAlm", lnType, iedType);
            DenAlmField = new SPS("DenAlm", lnType, iedType);
            TmpAlmField = new SPS("TmpAlm", lnType, iedType);
            // InsLevMax and InsLevMin are independent SPS flags.
            InsLevMaxField = new SPS("InsLevMax", lnType, iedType);
            InsLevMinField = new SPS("InsLevMin", lnType, iedType);
        }
        #endregion
        #region Public Properties
        // LN: Insulation medium supervision (gas)
        // Common Data Class: DPL
        public DPL EEName
        {
            // The setter replaces the default nameplate object, and null is accepted.
            set { EENameField = value; }
            get { return (EENameField); }
        }
        // LN: Insulation medium supervision (gas)
        // Common Data Class: INS
        // Data Object Description: EEHealth
        public INS EEHealth
        {
            set { EEHealthField = value; }
            get { return (EEHealthField); }
        }
        // LN: Insulation medium supervision (gas)
        // Common Data Class: MV
        // Data Object Description: Pres
        public MV Pres
        {
            set { PresField = value; }
            get { return (PresField); }
        }
        // LN: Insulation medium supervision (gas)
        // Common Data Class: MV
        // Data Object Description: Den
        public MV Den
        {
            set { DenField = value; }
            get { return (DenField); }
        }
        // LN: Insulation medium supervision (gas)
        // Common Data Class: MV
        // Data Object Description: Tmp
        public MV Tmp
        {
            set { TmpField = value; }
            get { return (TmpField); }
        }
        // LN: Insulation medium supervision (gas)
        // Common Data Class: SPS
        // Data Object Description: InsAlm
        [Required]
        public SPS InsAlm
        {
            set { InsAlmField = value; }
            get { return (InsAlmField); }
        }
        // LN: Insulation medium supervision (gas)
        // Common Data Class: SPS
        // Data Object Description: InsBlk
        public SPS InsBlk
        {
            set { InsBlkField = value; }
            get { return (InsBlkField); }
        }
        // LN: Insulation medium supervision (gas)
        // Common Data Class: SPS
        // Data Object Description: InsTr
        public SPS InsTr
        {
            set { InsTrField = value; }
            get { return (InsTrField); }
        }
        // LN: Insulation medium supervision (gas)
        // Common Data Class: SPS
        // Data Object Description: PresAlm
        public SPS PresAlm
        {
            set { PresAlmField = value; }
            get { return (PresAlmField); }
        }
        // LN: Insulation medium supervision (gas)
        // Common Data Class: SPS
        // Data Object Description: DenAlm
        public SPS DenAlm
        {
            set { DenAlmField = value; }
            get { return (DenAlmField); }
        }
        // LN: Insulation medium supervision (gas)
        // Common Data Class: SPS
        // Data Object Description: TmpAlm
        public SPS TmpAlm
        {
            set { TmpAlmField = value; }
            get { return (TmpAlmField); }
        }
		// LN: Insulation medium supervision (gas)
		// Common Data Class: SPS
		// Data Object Description: InsLevMax
		public SPS InsLevMax
		{
		    set {InsLevMaxField = value;}
		    get { return(InsLevMaxField);}
		}
		// LN: Insulation medium supervision (gas)
		// Common Data Class: SPS
		// Data Object Description: InsLevMin
		public SPS InsLevMin
		{
		    set {InsLevMinField = value;}
		    get { return(InsLevMinField);}
		}
        #endregion
    }
}
