/*
 * Models one PTRC logical node. After the base constructor, the body sets id to lnType, lnClass to
 * "PTRC" through the enum member's name, and iedType. It then creates six data objects named after
 * their properties, including two ACT objects, Tr and Op.
 */
namespace IEC61850.SCL
{
    /// <summary>
    /// Protection trip conditioning (ANSI 94)
    /// </summary>
    public class PTRC : CommonLogicalNode
    {
        public PTRC(string lnType, string iedType)
            : base(lnType, iedType)
        {
            id = lnType;
            lnClass = tLNClassEnum.PTRC.ToString();
            this.iedType = iedType;
            StrField = new ACD("Str", lnType, iedType);
            // Tr is created before Op but declared after it. The order has no effect, since each
            // call uses only the constructor arguments.
            TrField = new ACT("Tr", lnType, iedType);
            OpField = new ACT("Op", lnType, iedType);
            OpCntRsField = new INC("OpCntRs", lnType, iedType);
            TrModField = new ING("TrMod", lnType, iedType);
            TrPlsTmmsField = new ING("TrPlsTmms", lnType, iedType);
        }

        #region Data
        /// <summary>
        /// None of the six members carries the Required attribute.
        /// </summary>
        private ACD StrField;
        public ACD Str
        {
            get { return this.StrField; }
            set { this.StrField = value; }
        }
        private ACT OpField;
        public ACT Op
        {
            get { return this.OpField; }
            set { this.OpField = value; }
        }
        private ACT TrField;
        public ACT Tr
        {
            get { return this.TrField; }
            set { this.TrField = value; }
        }
        private INC OpCntRsField;
        public INC OpCntRs
        {
            get { return this.OpCntRsField; }
            set { this.OpCntRsField = value; }
        }
        private ING TrModField;
        public ING TrMod
        {
            get { return this.TrModField; }
            set { this.TrModField = value; }
        }
        private ING TrPlsTmmsField;
        public ING TrPlsTmms
        {
            get { return this.TrPlsTmmsField; }
            set { this.TrPlsTmmsField = value; }
        }
        #endregion
    }
}
