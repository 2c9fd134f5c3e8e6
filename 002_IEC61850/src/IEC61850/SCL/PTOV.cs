/*
 * Represents one PTOV logical node. The base constructor runs first. The body then sets id,
 * lnClass and iedType and creates eleven data objects, each named by a literal equal to its
 * property name and given the same lnType and iedType. The members match PTOC's with two
 * differences: the CSD and CURVE pair are TmVSt and TmVCrv, and DirMod and TypRsCrv are absent.
 */
namespace IEC61850.SCL
{
    /// <summary>
    /// Overvoltage (ANSI 59)
    /// </summary>
    public class PTOV : CommonLogicalNode
    {
        public PTOV(string lnType, string iedType)
            : base(lnType, iedType)
        {
            // These lines follow the base call, so they override whatever the base constructor
            // set. id becomes a copy of lnType.
            id = lnType;
            // Enum ToString gives the member's name, here "PTOV".
            lnClass = tLNClassEnum.PTOV.ToString();
            this.iedType = iedType;
            StrField = new ACD("Str", lnType, iedType);
            OpField = new ACT("Op", lnType, iedType);
            StrValField = new ASG("StrVal", lnType, iedType);
            TmMultField = new ASG("TmMult", lnType, iedType);
            // TmVSt and TmVCrv are separate objects that nothing here links. Replacing one through
            // its setter leaves the other unchanged.
            TmVStField = new CSD("TmVSt", lnType, iedType);
            TmVCrvField = new CURVE("TmVCrv", lnType, iedType);
            OpCntRsField = new INC("OpCntRs", lnType, iedType);
            MinOpTmmsField = new ING("MinOpTmms", lnType, iedType);
            MaxOpTmmsField = new ING("MaxOpTmms", lnType, iedType);
            OpDlTmmsField = new ING("OpDlTmms", lnType, iedType);
            RsDlTmmsField = new ING("RsDlTmms", lnType, iedType);
        }

        #region Data

        private ACD StrField;
        /// <summary>
        /// Str and Op are marked Required; the attribute adds no check to the setter.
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
        private CSD TmVStField;
        public CSD TmVSt
        {
            get { return this.TmVStField; }
            set { this.TmVStField = value; }
        }
        private CURVE TmVCrvField;
        public CURVE TmVCrv
        {
            get { return this.TmVCrvField; }
            set { this.TmVCrvField = value; }
        }
        private INC OpCntRsField;
        public INC OpCntRs
        {
            get { return this.OpCntRsField; }
            set { this.OpCntRsField = value; }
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
        #endregion
    }
}
