/*
 * Models one PTEF logical node. The base constructor runs first. The body then sets id to lnType,
 * lnClass to the enum member's name and iedType, and creates six data objects. Each is labelled
 * with its property name and carries the same lnType and iedType.
 */
namespace IEC61850.SCL
{

    /// <summary>
    /// Transient/Intermittent Earth-Fault (ANSI 67N)
    /// </summary>
    public class PTEF : CommonLogicalNode
    {
        public PTEF(string lnType, string iedType)
            : base(lnType, iedType)
        {
            // id is a copy of lnType, so two nodes built with the same lnType end up with equal
            // ids.
            id = lnType;
            lnClass = tLNClassEnum.PTEF.ToString();
            this.iedType = iedType;
            StrField = new ACD("Str", lnType, iedType);
            OpField = new ACT("Op", lnType, iedType);
            GndStrField = new ASG("GndStr", lnType, iedType);
            GndOpField = new ASG("GndOp", lnType, iedType);
            OpCntRsField = new INC("OpCntRs", lnType, iedType);
            DirModField = new ING("DirMod", lnType, iedType);
        }

        #region Data
        /// <summary>
        /// No member of this class carries the Required attribute, unlike Str and Op in PTOC.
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
        private ASG GndStrField;
        public ASG GndStr
        {
            get { return this.GndStrField; }
            set { this.GndStrField = value; }
        }
        private ASG GndOpField;
        public ASG GndOp
        {
            get { return this.GndOpField; }
            set { this.GndOpField = value; }
        }
        private INC OpCntRsField;
        public INC OpCntRs
        {
            get { return this.OpCntRsField; }
            set { this.OpCntRsField = value; }
        }
        private ING DirModField;
        public ING DirMod
        {
            get { return this.DirModField; }
            set { this.DirModField = value; }
        }
        #endregion
    }
}
