/*
 * Represents one PTOC logical node. The constructor calls the base with lnType and iedType, then
 * overwrites id, lnClass and iedType. It creates thirteen data objects of seven types, each named
 * by a literal that matches its property. The Data region exposes them through get/set pairs that
 * store and return the reference as is, so a replacement takes effect at once and nothing is
 * checked.
 */
namespace IEC61850.SCL
{
    /// <summary>
    /// Time overcurrent (ANSI 51 \ 51N )
    /// </summary>
    public class PTOC : CommonLogicalNode
    {
        public PTOC(string lnType, string iedType)
            : base(lnType, iedType)
        {
            // These assignments run after the base constructor, so they take precedence over any
            // value it stored in the same members. id ends up equal to lnType.
            id = lnType;
            // For this class, tLNClassEnum.PTOC.ToString() returns "PTOC", the enum member's name.
            lnClass = tLNClassEnum.PTOC.ToString();
            this.iedType = iedType;
            // The first argument repeats the property name as a literal. Renaming a property
            // without editing the string leaves the two out of step.
            StrField = new ACD("Str", lnType, iedType);
            OpField = new ACT("Op", lnType, iedType);
            StrValField = new ASG("StrVal", lnType, iedType);
            TmMultField = new ASG("TmMult", lnType, iedType);
            TmAStField = new CSD("TmASt", lnType, iedType);
            TmACrvField = new CURVE("TmACrv", lnType, iedType);
            OpCntRsField = new INC("OpCntRs", lnType, iedType);
            MinOpTmmsField = new ING("MinOpTmms", lnType, iedType);
            MaxOpTmmsField = new ING("MaxOpTmms", lnType, iedType);
            OpDlTmmsField = new ING("OpDlTmms", lnType, iedType);
            TypRsCrvField = new ING("TypRsCrv", lnType, iedType);
            RsDlTmmsField = new ING("RsDlTmms", lnType, iedType);
            DirModField = new ING("DirMod", lnType, iedType);
        }

        #region Data

        /// <summary>
        /// Str and Op are the two members marked Required; the setter still accepts null.
        /// </summary>
        private ACD StrField;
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
        /// <summary>
        /// Declarations here are sorted by type and then by name, for example DirMod, MaxOpTmms,
        /// MinOpTmms, OpDlTmms, RsDlTmms, TypRsCrv. That is why this order differs from the
        /// creation order in the constructor.
        /// </summary>
        private ING DirModField;
        public ING DirMod
        {
            get { return this.DirModField; }
            set { this.DirModField = value; }
        }
        private ING MaxOpTmmsField;
        public ING MaxOpTmms
        {
            get { return this.MaxOpTmmsField; }
            set { this.MaxOpTmmsField = value; }
        }
        private ING MinOpTmmsField;
        public ING MinOpTmms
        {
            get { return this.MinOpTmmsField; }
            set { this.MinOpTmmsField = value; }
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
        private ING TypRsCrvField;
        public ING TypRsCrv
        {
            get { return this.TypRsCrvField; }
            set { this.TypRsCrvField = value; }
        }

        #endregion
    }
}
