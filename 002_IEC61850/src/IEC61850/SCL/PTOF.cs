/*
 * Holds one PTOF logical node. After the base constructor, the body sets id to lnType, lnClass to
 * the enum member's name "PTOF" and iedType. It then creates eight data objects named after their
 * properties.
 */
namespace IEC61850.SCL
{
    /// <summary>
    /// Overfrequency (ANSI 81 O)
    /// </summary>
    public class PTOF : CommonLogicalNode
    {
        public PTOF(string lnType, string iedType)
            : base(lnType, iedType)
        {
            id = lnType;
            lnClass = tLNClassEnum.PTOF.ToString();
            this.iedType = iedType;
            StrField = new ACD("Str", lnType, iedType);
            OpField = new ACT("Op", lnType, iedType);
            StrValField = new ASG("StrVal", lnType, iedType);
            BlkValField = new ASG("BlkVal", lnType, iedType);
            OpCntRsField = new INC("OpCntRs", lnType, iedType);
            OpDlTmmsField = new ING("OpDlTmms", lnType, iedType);
            RsDlTmmsField = new ING("RsDlTmms", lnType, iedType);
            // BlkV is the only SPS here and is created last, after the settings. Order is free,
            // since each call uses only the constructor arguments.
            BlkVField = new SPS("BlkV", lnType, iedType);
        }

        #region Data
        private ACD StrField;
        /// <summary>
        /// Str and Op carry Required; the other six members do not.
        /// </summary>
        [Required]
        public ACD Str
        {
            get { return this.StrField; }
            set { this.StrField = value; }
        }
        private ACT OpField;
        [Required]
        public ACT Op
        {
            get { return this.OpField; }
            set { this.OpField = value; }
        }
        /// <summary>
        /// BlkVal and StrVal are both ASG objects. BlkVal is a different member from the SPS BlkV
        /// further down, despite the similar name.
        /// </summary>
        private ASG BlkValField;
        public ASG BlkVal
        {
            get { return this.BlkValField; }
            set { this.BlkValField = value; }
        }
        private ASG StrValField;
        public ASG StrVal
        {
            get { return this.StrValField; }
            set { this.StrValField = value; }
        }
        private INC OpCntRsField;
        public INC OpCntRs
        {
            get { return this.OpCntRsField; }
            set { this.OpCntRsField = value; }
        }
        private ING OpDlTmmsField;
        public ING OpDlTmms
        {
            get { return this.OpDlTmmsField; }
            set { this.OpDlTmmsField = value; }
        }
        private ING RsDlTmmsField;
        public ING RsDlTmms
        {
            get { return this.RsDlTmmsField; }
            set { this.RsDlTmmsField = value; }
        }
        private SPS BlkVField;
        public SPS BlkV
        {
            get { return this.BlkVField; }
            set { this.BlkVField = value; }
        }        
        #endregion
    }
}
