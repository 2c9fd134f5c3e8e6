/*
 * Holds one PTUC logical node. After the base constructor runs, the body sets id to lnType,
 * lnClass to the enum member's name "PTUC" and iedType. It then creates thirteen data objects,
 * each labelled by a literal that matches its property and given the same lnType and iedType. The
 * member set is the same as PTOC's, but the Data region here keeps the constructor's order instead
 * of sorting by name.
 */
namespace IEC61850.SCL
{

    /// <summary>
    /// Undercurrent (ANSI 37)
    /// </summary>
    public class PTUC : CommonLogicalNode
    {
        public PTUC(string lnType, string iedType)
            : base(lnType, iedType)
        {
            // Placed after the base call, these three lines override any value the base
            // constructor stored in the same members.
            id = lnType;
            lnClass = tLNClassEnum.PTUC.ToString();
            this.iedType = iedType;
            // Renaming a property needs the matching string literal changed too; for example, the
            // TmASt property is paired with the literal "TmASt".
            StrField = new ACD("Str", lnType, iedType);
            OpField = new ACT("Op", lnType, iedType);
            StrValField = new ASG("StrVal", lnType, iedType);
            TmMultField = new ASG("TmMult", lnType, iedType);
            TmAStField = new CSD("TmASt", lnType, iedType);
            TmACrvField = new CURVE("TmACrv", lnType, iedType);
            OpCntRsField = new INC("OpCntRs", lnType, iedType);
            OpDlTmmsField = new ING("OpDlTmms", lnType, iedType);
            MinOpTmmsField = new ING("MinOpTmms", lnType, iedType);
            MaxOpTmmsField = new ING("MaxOpTmms", lnType, iedType);
            TypRsCrvField = new ING("TypRsCrv", lnType, iedType);
            RsDlTmmsField = new ING("RsDlTmms", lnType, iedType);
            DirModField = new ING("DirMod", lnType, iedType);
        }

        #region Data

        private ACD StrField;
        /// <summary>
        /// Str and Op carry Required. The setters still accept any value, null included, and
        /// replace the object built above.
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
        private ASG StrValField;
        public ASG StrVal
        {
            get { return this.StrValField; }
            set { this.StrValField = value; }
        }
        private ASG TmMultField;
        public ASG TmMult
        {
            get { return this.TmMultField; }
            set { this.TmMultField = value; }
        }
        private CSD TmAStField;
        public CSD TmASt
        {
            get { return this.TmAStField; }
            set { this.TmAStField = value; }
        }
        private CURVE TmACrvField;
        public CURVE TmACrv
        {
            get { return this.TmACrvField; }
            set { this.TmACrvField = value; }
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
        private ING MinOpTmmsField;
        public ING MinOpTmms
        {
            get { return this.MinOpTmmsField; }
            set { this.MinOpTmmsField = value; }
        }
        private ING MaxOpTmmsField;
        public ING MaxOpTmms
        {
            get { return this.MaxOpTmmsField; }
            set { this.MaxOpTmmsField = value; }
        }
        private ING TypRsCrvField;
        public ING TypRsCrv
        {
            get { return this.TypRsCrvField; }
            set { this.TypRsCrvField = value; }
        }
        private ING RsDlTmmsField;
        public ING RsDlTmms
        {
            get { return this.RsDlTmmsField; }
            set { this.RsDlTmmsField = value; }
        }
        /// <summary>
        /// DirMod, also found in PTOC, PSDE and PTEF, is built last here. Creation order carries no
        /// meaning, since each call uses only the constructor arguments.
        /// </summary>
        private ING DirModField;
        public ING DirMod
        {
            get { return this.DirModField; }
            set { this.DirModField = value; }
        }

        #endregion
    }
}
