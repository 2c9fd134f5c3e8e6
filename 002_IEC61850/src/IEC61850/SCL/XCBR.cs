using System;

namespace IEC61850.SCL
{
    /// <summary>
    /// Logical node XCBR. Pos, OpCnt, CBOpCap, BlkOpn, BlkCls and Loc are [Required]. The rest are
    /// optional.
    /// </summary>
    public class XCBR : CommonLogicalNode
    {
        #region Private Members
        private BCR SumSwARsField = null;
        private DPC PosField = null;
        private DPL EENameField = null;
        private INS EEHealthField = null;
        private INS OpCntField = null;
        private INS CBOpCapField = null;
        private INS POWCapField = null;
        private INS MaxOpCapField = null;
        private SPC BlkOpnField = null;
        private SPC BlkClsField = null;
        private SPC ChaMotEnaField = null;
        private SPS LocField = null;
        #endregion
        #region Constructor
        /// <summary>
        /// lnType becomes the id and the owner type of all 12 data objects.
        /// </summary>
        public XCBR(string lnType, string iedType)
            : base(lnType, iedType)
        {
            this.id = lnType;
            // lnClass reads "XCBR", the enum member name.
            this.lnClass = tLNClassEnum.XCBR.ToString();
            this.iedType = iedType;
            // SumSwARs is a BCR binary counter reading, the only one among these nodes.
            SumSwARsField = new BCR("SumSwARs", lnType, iedType);
            // Pos is a DPC double-point control, so the position can be both read and commanded.
            PosField = new DPC("Pos", lnType, iedType);
            EENameField = new DPL("EEName", lnType, iedType);
            EEHealthField = new INS("EEHealth", lnType, iedType);
            // The INS objects OpCnt, CBOpCap, POWCap and MaxOpCap are created separately, and only
            // some of them are mandatory.
            OpCntField = new INS("OpCnt", lnType, iedType);
            CBOpCapField = new INS("CBOpCap", lnType, iedType);
            POWCapField = new INS("POWCap", lnType, iedType);
            MaxOpCapField = new INS("MaxOpCap", lnType, iedType);
            // BlkOpn, BlkCls and ChaMotEna are SPC controls, and Loc is an SPS status.
            BlkOpnField = new SPC("BlkOpn", lnType, iedType);
            BlkClsField = new SPC("BlkCls", lnType, iedType);
            ChaMotEnaField = new SPC("ChaMotEna", lnType, iedType);
            LocField = new SPS("Loc", lnType, iedType);
        }
        #endregion
        #region Public Properties
        // LN: Circuit Breaker
        // Data Object Name(short): SumSwARs
        // Common Data Class: BCR
        // Data Object Description: Sum Switched Amperes resetable
        public BCR SumSwARs
        {
            set { SumSwARsField = value; }
            get { return (SumSwARsField); }
        }
        // LN: Circuit Breaker
        // Data Object Name(short): Pos
        // Common Data Class: DPC
        // Data Object Description: Switch position
        [Required]
        public DPC Pos
        {
            set { PosField = value; }
            get { return (PosField); }
        }
        // LN: Circuit Breaker
        // Data Object Name(short): EEName
        // Common Data Class: DPL
        public DPL EEName
        {
            set { EENameField = value; }
            get { return (EENameField); }
        }
        // LN: Circuit Breaker
        // Data Object Name(short): EEHealth
        // Common Data Class: INS
        public INS EEHealth
        {
            set { EEHealthField = value; }
            get { return (EEHealthField); }
        }
        // LN: Circuit Breaker
        // Data Object Name(short): OpCnt
        // Common Data Class: INS
        // Data Object Description: Operation Counter
        [Required]
        public INS OpCnt
        {
            set { OpCntField = value; }
            get { return (OpCntField); }
        }
        // LN: Circuit Breaker
        // Data Object Name(short): CBOpCap
        // Common Data Class: INS
        // Data Object Description: Circuit breaker operating capability
        [Required]
        public INS CBOpCap
        {
            set { CBOpCapField = value; }
            get { return (CBOpCapField); }
        }
        // LN: Circuit Breaker
        // Data Object Name(short): POWCap
        // Common Data Class: INS
        // Data Object Description: Point On Wave switching capability
        public INS POWCap
        {
            set { POWCapField = value; }
            get { return (POWCapField); }
        }
        // LN: Circuit Breaker
        // Data Object Name(short): MaxOpCap
        // Common Data Class: INS
        // Data Object Description: Circuit breaker operating capability when fully charged
        public INS MaxOpCap
        {
            set { MaxOpCapField = value; }
            get { return (MaxOpCapField); }
        }
        // LN: Circuit Breaker
        // Data Object Name(short): Controls-Servicing - BlkOpn
        // Common Data Class: SPC
        // Data Object Description: Block opening
        [Required]
        public SPC BlkOpn
        {
            set { BlkOpnField = value; }
            get { return (BlkOpnField); }
        }
        // LN: Circuit Breaker
        // Data Object Name(short): Controls-Servicing - BlkCls
        // Common Data Class: SPC
        // Data Object Description: Block closing
        [Required]
        public SPC BlkCls
        {
            set { BlkClsField = value; }
            get { return (BlkClsField); }
        }
        // LN: Circuit Breaker
        // Data Object Name(short): Controls-Servicing - ChaMotEna
        // Common Data Class: SPC
        // Data Object Description: Charger motor enable
        public SPC ChaMotEna
        {
            set { ChaMotEnaField = value; }
            get { return (ChaMotEnaField); }
        }
        // LN: Circuit Breaker
        // Data Object Name(short): Data Object  Loc
        // Common Data Class: SPS
        // Data Object Description: Local operation
        [Required]
        public SPS Loc
        {
            set { LocField = value; }
            get { return (LocField); }
        }
        #endregion
    }
}
