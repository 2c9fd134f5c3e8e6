/*
 * Represents one PSDE logical node as objects. After the base constructor runs, the body fixes the
 * node's id, class name and iedType. It then creates nine data objects named after their
 * properties, all given the same lnType and iedType. The properties only read or replace these
 * objects by reference.
 */
namespace IEC61850.SCL
{
    public class PSDE : CommonLogicalNode
    {
        public PSDE(string lnType, string iedType)
            : base(lnType, iedType)
        {
            id = lnType;
            // Enum ToString yields the member's name, so lnClass becomes the text "PSDE". Renaming
            // that enum member would change the stored class name.
            lnClass = tLNClassEnum.PSDE.ToString();
            this.iedType = iedType;
            // Creation order differs from the declaration order below, for example GndStr before
            // GndOp. Neither order matters, because each call depends only on the constructor
            // arguments.
            StrField = new ACD("Str", lnType, iedType);
            OpField = new ACT("Op", lnType, iedType);
            AngField = new ASG("Ang", lnType, iedType);
            GndStrField = new ASG("GndStr", lnType, iedType);
            GndOpField = new ASG("GndOp", lnType, iedType);
            OpCntRsField = new INC("OpCntRs", lnType, iedType);
            StrDlTmmsField = new ING("StrDlTmms", lnType, iedType);
            OpDlTmmsField = new ING("OpDlTmms", lnType, iedType);
            DirModField = new ING("DirMod", lnType, iedType);
        }

        private ACD StrField;
        /// <summary>
        /// Str is the only Required member in this class; Op is created beside it but carries no
        /// such attribute.
        /// </summary>
        [Required]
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
        private ASG AngField;
        public ASG Ang
        {
            get { return this.AngField; }
            set { this.AngField = value; }
        }
        private ASG GndOpField;
        public ASG GndOp
        {
            get { return this.GndOpField; }
            set { this.GndOpField = value; }
        }
        private ASG GndStrField;
        public ASG GndStr
        {
            get { return this.GndStrField; }
            set { this.GndStrField = value; }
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
        private ING OpDlTmmsField;
        public ING OpDlTmms
        {
            get { return this.OpDlTmmsField; }
            set { this.OpDlTmmsField = value; }
        }
        private ING StrDlTmmsField;
        public ING StrDlTmms
        {
            get { return this.StrDlTmmsField; }
            set { this.StrDlTmmsField = value; }
        }

    }
}
