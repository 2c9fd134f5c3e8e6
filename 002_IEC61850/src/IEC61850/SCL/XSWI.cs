using System;

namespace IEC61850.SCL
{
    /// <summary>
    /// Logical node XSWI. Pos, OpCnt, SwTyp, SwOpCap, BlkOpn, BlkCls and Loc are [Required].
    /// </summary>
    public class XSWI : CommonLogicalNode
    {
        #region Private Members
        private DPC PosField = null;
        private DPL EENameField = null;
        private INS EEHealthField = null;
        private INS OpCntField = null;
        private INS SwTypField = null;
        private INS SwOpCapField = null;
        private INS MaxOpCapField = null;
        private SPC BlkOpnField = null;
        private SPC BlkClsField = null;
        private SPC ChaMotEnaField = null;
        private SPS LocField = null;
        #endregion
        #region Constructor
        /// <summary>
        /// lnType is used as the node id and passed to each of the 11 data objects.
        /// </summary>
        public XSWI(string lnType, string iedType)
            : base(lnType, iedType)
		{
			this.id = lnType;
			// lnClass reads "XSWI", the enum member name.
			this.lnClass = tLNClassEnum.XSWI.ToString();
			this.iedType = iedType;
            // The layout matches XCBR without SumSwARs and POWCap, and SwTyp and SwOpCap take the
            // place of CBOpCap.
            PosField = new DPC("Pos", lnType, iedType);
            EENameField = new DPL("EEName", lnType, iedType);
            EEHealthField = new INS("EEHealth", lnType, iedType);
            OpCntField = new INS("OpCnt", lnType, iedType);
            // SwTyp and SwOpCap are INS objects, and both are mandatory on this node.
            SwTypField = new INS("SwTyp", lnType, iedType);
            SwOpCapField = new INS("SwOpCap", lnType, iedType);
            MaxOpCapField = new INS("MaxOpCap", lnType, iedType);
            BlkOpnField = new SPC("BlkOpn", lnType, iedType);
            BlkClsField = new SPC("BlkCls", lnType, iedType);
            ChaMotEnaField = new SPC("ChaMotEna", lnType, iedType);
            LocField = new SPS("Loc", lnType, iedType);
        }
        #endregion
        #region Public Properties
        // LN: Switch
        // Data Object Name(short): Pos
        // Common Data Class: DPC
        // Data Object Description: Switch position
        [Required]
        public DPC Pos
        {
            set { PosField = value; }
            get { return (PosField); }
        }
        // LN: Switch
        // Data Object Name(short): EEName
        // Common Data Class: DPL
        public DPL EEName
        {
            set { EENameField = value; }
            get { return (EENameField); }
        }
        // LN: Switch
        // Data Object Name(short): EEHealth
        // Common Data Class: INS
        public INS EEHealth
        {
            set { EEHealthField = value; }
            get { return (EEHealthField); }
        }
        // LN: Switch
        // Data Object Name(short): OpCnt
        // Common Data Class: INS
        // Data Object Description: Operation Counter
        [Required]
        public INS OpCnt
        {
            set { OpCntField = value; }
            get { return (OpCntField); }
        }
        // LN: Switch
        // Data Object Name(short): SwTyp
        // Common Data Class: INS
        // Data Object Description: Type of operation switching capability
        [Required]
        public INS SwTyp
        {
            set { SwTypField = value; }
            get { return (SwTypField); }
        }
        // LN: Switch
        // Data Object Name(short): SwOpCap
        // Common Data Class: INS
        // Data Object Description: Operating Power Capability
        [Required]
        public INS SwOpCap
        {
            set { SwOpCapField = value; }
            get { return (SwOpCapField); }
        }
        // LN: Switch
        // Data Object Name(short): MaxOpCap
        // Common Data Class: INS
        // Data Object Description: Circuit Switch operating capability when fully charged
        public INS MaxOpCap
        {
            set { MaxOpCapField = value; }
            get { return (MaxOpCapField); }
        }
        // LN: Switch
        // Data Object Name(short): Controls-Servicing - BlkOpn
        // Common Data Class: SPC
        // Data Object Description: Block opening
        [Required]
        public SPC BlkOpn
        {
            set { BlkOpnField = value; }
            get { return (BlkOpnField); }
        }
        // LN: Switch
        // Data Object Name(short): Controls-Servicing - BlkCls
        // Common Data Class: SPC
        // Data Object Description: Block closing
        [Required]
        public SPC BlkCls
        {
            set { BlkClsField = value; }
            get { return (BlkClsField); }
        }
        // LN: Switch
        // Data Object Name(short): Controls-Servicing - ChaMotEna
        // Common Data Class: SPC
        // Data Object Description: Charger motor enable
        public SPC ChaMotEna
        {
            set { ChaMotEnaField = value; }
            get { return (ChaMotEnaField); }
        }
        // LN: Switch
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
