/*
 * Represents one PTTR logical node, the largest class here after PSCH. The base constructor runs
 * first. The body then sets id to lnType, lnClass to "PTTR" and iedType, and creates twenty-two
 * data objects, each named by a literal matching its property and given the same lnType and
 * iedType. The getters and setters in the Data region store and return these objects by reference
 * without checks. Op is the only member marked Required.
 */
namespace IEC61850.SCL
{
    /// <summary>
    /// Thermal overload (ANSI 49)
    /// </summary>
    public class PTTR : CommonLogicalNode
    {
        public PTTR(string lnType, string iedType)
            : base(lnType, iedType)
        {
            // These assignments follow the base call, so they replace any value it left in id,
            // lnClass or iedType.
            id = lnType;
            lnClass = tLNClassEnum.PTTR.ToString();
            this.iedType = iedType;
            // Creation groups the objects by type in the order ACD, ACT, ASG, CSD, CURVE, INC,
            // ING, MV. Within each group the order differs from the declarations, and no call
            // depends on another.
            StrField = new ACD("Str", lnType, iedType);
            OpField = new ACT("Op", lnType, iedType);
            AlmThmField = new ACT("AlmThm", lnType, iedType);
            TmpMaxField = new ASG("TmpMax", lnType, iedType);
            StrValField = new ASG("StrVal", lnType, iedType);
            AlmValField = new ASG("AlmVal", lnType, iedType);
            // TmTmpSt, TmASt, TmTmpCrv and TmACrv are four separate objects. Replacing one leaves
            // the others unchanged.
            TmTmpStField = new CSD("TmTmpSt", lnType, iedType);
            TmAStField = new CSD("TmASt", lnType, iedType);
            TmTmpCrvField = new CURVE("TmTmpCrv", lnType, iedType);
            TmACrvField = new CURVE("TmACrv", lnType, iedType);
            OpCntRsField = new INC("OpCntRs", lnType, iedType);
            OpDlTmmsField = new ING("OpDlTmms", lnType, iedType);
            MinOpTmmsField = new ING("MinOpTmms", lnType, iedType);
            MaxOpTmmsField = new ING("MaxOpTmms", lnType, iedType);
            RsDlTmmsField = new ING("RsDlTmms", lnType, iedType);
            // ConsTms is an ING like the time settings around it, but its name ends in Tms, not
            // Tmms. The literal must match that spelling exactly.
            ConsTmsField = new ING("ConsTms", lnType, iedType);
            // PTTR is the only class in this group with MV members, and all six are built here.
            AmpField = new MV("Amp", lnType, iedType);
            TmpField = new MV("Tmp", lnType, iedType);
            TmpRlField = new MV("TmpRl", lnType, iedType);
            LodRsvAlmField = new MV("LodRsvAlm", lnType, iedType);
            LodRsvTrField = new MV("LodRsvTr", lnType, iedType);
            AgeRatField = new MV("AgeRat", lnType, iedType);
        }

        #region Data

        private ACD StrField;
        /// <summary>
        /// Str has no Required attribute here, although PTOC, PTOV and PTUC mark it; only Op below
        /// carries one.
        /// </summary>
        public ACD Str
        {
            get { return this.StrField; }
            set { this.StrField = value; }
        }
        private ACT AlmThmField;
        public ACT AlmThm
        {
            get { return this.AlmThmField; }
            set { this.AlmThmField = value; }
        }
        private ACT OpField;
        [Required]
        public ACT Op
        {
            get { return this.OpField; }
            set { this.OpField = value; }
        }
        private ASG AlmValField;
        public ASG AlmVal
        {
            get { return this.AlmValField; }
            set { this.AlmValField = value; }
        }
        private ASG StrValField;
        public ASG StrVal
        {
            get { return this.StrValField; }
            set { this.StrValField = value; }
        }
        private ASG TmpMaxField;
        public ASG TmpMax
        {
            get { return this.TmpMaxField; }
            set { this.TmpMaxField = value; }
        }
        private CSD TmAStField;
        public CSD TmASt
        {
            get { return this.TmAStField; }
            set { this.TmAStField = value; }
        }
        private CSD TmTmpStField;
        public CSD TmTmpSt
        {
            get { return this.TmTmpStField; }
            set { this.TmTmpStField = value; }
        }
        private CURVE TmACrvField;
        public CURVE TmACrv
        {
            get { return this.TmACrvField; }
            set { this.TmACrvField = value; }
        }
        private CURVE TmTmpCrvField;
        public CURVE TmTmpCrv
        {
            get { return this.TmTmpCrvField; }
            set { this.TmTmpCrvField = value; }
        }
        private INC OpCntRsField;
        public INC OpCntRs
        {
            get { return this.OpCntRsField; }
            set { this.OpCntRsField = value; }
        }
        /// <summary>
        /// Declarations in the Data region are sorted by type and then by name, for example ConsTms
        /// before MaxOpTmms, which is why they differ from the constructor's order.
        /// </summary>
        private ING ConsTmsField;
        public ING ConsTms
        {
            get { return this.ConsTmsField; }
            set { this.ConsTmsField = value; }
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
        private MV AgeRatField;
        public MV AgeRat
        {
            get { return this.AgeRatField; }
            set { this.AgeRatField = value; }
        }
        private MV AmpField;
        public MV Amp
        {
            get { return this.AmpField; }
            set { this.AmpField = value; }
        }
        private MV LodRsvAlmField;
        public MV LodRsvAlm
        {
            get { return this.LodRsvAlmField; }
            set { this.LodRsvAlmField = value; }
        }
        private MV LodRsvTrField;
        public MV LodRsvTr
        {
            get { return this.LodRsvTrField; }
            set { this.LodRsvTrField = value; }
        }
        private MV TmpField;
        public MV Tmp
        {
            get { return this.TmpField; }
            set { this.TmpField = value; }
        }
        private MV TmpRlField;
        public MV TmpRl
        {
            get { return this.TmpRlField; }
            set { this.TmpRlField = value; }
        }
        #endregion
    }
}
