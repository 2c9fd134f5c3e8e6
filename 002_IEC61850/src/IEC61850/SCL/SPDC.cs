using System;

namespace IEC61850.SCL
{
    /// <summary>
    /// Logical node SPDC. OpCnt is its only [Required] object.
    /// </summary>
    public class SPDC : CommonLogicalNode
    {
        #region Private Members
        private DPL EENameField = null;
        private INS EEHealthField = null;
        private INS OpCntField = null;
        private MV AcuPaDschField = null;
        private SPS PaDschAlmField = null;
        #endregion
        #region Constructor
        /// <summary>
        /// lnType serves as both the node id and the owner type of its five data objects.
        /// </summary>
        public SPDC(string lnType, string iedType)
            : base(lnType, iedType)
        {
            this.id = lnType;
            // lnClass reads "SPDC", the enum member name.
            this.lnClass = tLNClassEnum.SPDC.ToString();
            this.iedType = iedType;
            EENameField = new DPL("EEName", lnType, iedType);
            EEHealthField = new INS("EEHealth", lnType, iedType);
            // OpCnt is built as an INS status integer, matching its property type.
            OpCntField = new INS("OpCnt", lnType, iedType);
            // AcuPaDsch is an MV measurement, and PaDschAlm is a separate SPS alarm.
            AcuPaDschField = new MV("AcuPaDsch", lnType, iedType);
            PaDschAlmField = new SPS("PaDschAlm", lnType, iedType);
        }
        #endregion
        #region Public Properties
        // LN: Surge Protective Devices (SPD) - arresters and capacitors
        // Common Data Class: DPL
        public DPL EEName
        {
            set { EENameField = value; }
            get { return (EENameField); }
        }
        // LN: Surge Protective Devices (SPD) - arresters and capacitors
        // Common Data Class: INS
        // Data Object Description: EEHealth
        public INS EEHealth
        {
            set { EEHealthField = value; }
            get { return (EEHealthField); }
        }
        // LN: Surge Protective Devices (SPD) - arresters and capacitors
        // Common Data Class: INS
        // Data Object Description: OpCnt
        [Required]
        public INS OpCnt
        {
            set { OpCntField = value; }
            get { return (OpCntField); }
        }
        // LN: Surge Protective Devices (SPD) - arresters and capacitors
        // Common Data Class: MV
        // Data Object Description: AcuPaDsch
        public MV AcuPaDsch
        {
            set { AcuPaDschField = value; }
            get { return (AcuPaDschField); }
        }
        // LN: Surge Protective Devices (SPD) - arresters and capacitors
        // Common Data Class: SPS
        // Data Object Description: PaDschAlm
        public SPS PaDschAlm
        {
            set { PaDschAlmField = value; }
            get { return (PaDschAlmField); }
        }
        #endregion
    }
}
