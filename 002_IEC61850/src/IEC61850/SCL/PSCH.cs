/*
 * Holds one PSCH logical node as plain objects. The constructor passes lnType, iedType and the
 * class name to the base class. It then creates twenty-four data objects, each labelled with its
 * property's name and given the same lnType and iedType. The properties in the Data region only
 * read or replace those objects, so none of them is null unless a caller assigns null. Four of
 * them carry the Required attribute: ProRx, ProTx, Str and Op.
 */
namespace IEC61850.SCL
{
    /// <summary>
    /// Protection scheme
    /// </summary>
    public class PSCH : CommonLogicalNode
    {
        /// <summary>
        /// Unlike the sibling classes in this namespace, the body never assigns id, lnClass or
        /// iedType. The literal "PSCH" goes to a three-argument base overload instead, so any id or
        /// class name this node ends up with comes from that call.
        /// </summary>
        public PSCH(string lnType, string iedType)
            : base(lnType, iedType, "PSCH")
        {
            // Each data object's name is a string literal that must stay equal to its property
            // name, because renaming a property does not change the string. lnType and iedType
            // pass unchanged to every one.
            OpCntRsField = new INC("OpCntRs", lnType, iedType);
            // ProTx is created before ProRx but declared after it. The order has no effect, since
            // each call uses only the constructor arguments.
            ProTxField = new SPS("ProTx", lnType, iedType);
            ProRxField = new SPS("ProRx", lnType, iedType);
            StrField = new ACD("Str", lnType, iedType);
            OpField = new ACT("Op", lnType, iedType);
            CarRxField = new ACT("CarRx", lnType, iedType);
            LosOfGrdField = new SPS("LosOfGrd", lnType, iedType);
            EchoField = new ACT("Echo", lnType, iedType);
            WeiOpField = new ACT("WeiOp", lnType, iedType);
            RvABlkField = new ACT("RvABlk", lnType, iedType);
            GrdRxField = new SPS("GrdRx", lnType, iedType);
            SchTypField = new ING("SchTyp", lnType, iedType);
            OpDlTmmsField = new ING("OpDlTmms", lnType, iedType);
            CrdTmmsField = new ING("CrdTmms", lnType, iedType);
            DurTmmsField = new ING("DurTmms", lnType, iedType);
            UnBlkModField = new ING("UnBlkMod", lnType, iedType);
            SecTmmsField = new ING("SecTmms", lnType, iedType);
            WeiModField = new ING("WeiMod", lnType, iedType);
            WeiTmmsField = new ING("WeiTmms", lnType, iedType);
            PPVValField = new ASG("PPVVal", lnType, iedType);
            PhGndValField = new ASG("PhGndVal", lnType, iedType);
            RvAModField = new ING("RvAMod", lnType, iedType);
            RvATmmsField = new ING("RvATmms", lnType, iedType);
            RvRsTmmsField = new ING("RvRsTmms", lnType, iedType);
        }

        #region Data

        /// <summary>
        /// OpCntRs has no Required attribute, unlike the four members that follow. Its setter
        /// stores whatever object it is given, replacing the one built in the constructor.
        /// </summary>
        private INC OpCntRsField;
        public INC OpCntRs
        {
            get { return this.OpCntRsField; }
            set { this.OpCntRsField = value; }
        }
        private SPS ProRxField;
        /// <summary>
        /// The Required attribute adds no check to this setter, which still accepts null.
        /// </summary>
        [Required]
        public SPS ProRx
        {
            get { return this.ProRxField; }
            set { this.ProRxField = value; }
        }
        private SPS ProTxField;
        [Required]
        public SPS ProTx
        {
            get { return this.ProTxField; }
            set { this.ProTxField = value; }
        }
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
        private ACT CarRxField;
        /// <summary>
        /// From CarRx onward, no member in this class carries Required.
        /// </summary>
        public ACT CarRx
        {
            get { return this.CarRxField; }
            set { this.CarRxField = value; }
        }
        private SPS LosOfGrdField;
        public SPS LosOfGrd
        {
            get { return this.LosOfGrdField; }
            set { this.LosOfGrdField = value; }
        }
        private ACT EchoField;
        public ACT Echo
        {
            get { return this.EchoField; }
            set { this.EchoField = value; }
        }
        private ACT WeiOpField;
        public ACT WeiOp
        {
            get { return this.WeiOpField; }
            set { this.WeiOpField = value; }
        }
        private ACT RvABlkField;
        public ACT RvABlk
        {
            get { return this.RvABlkField; }
            set { this.RvABlkField = value; }
        }
        private SPS GrdRxField;
        public SPS GrdRx
        {
            get { return this.GrdRxField; }
            set { this.GrdRxField = value; }
        }
        private ING SchTypField;
        public ING SchTyp
        {
            get { return this.SchTypField; }
            set { this.SchTypField = value; }
        }
        private ING OpDlTmmsField;
        public ING OpDlTmms
        {
            get { return this.OpDlTmmsField; }
            set { this.OpDlTmmsField = value; }
        }
        private ING CrdTmmsField;
        public ING CrdTmms
        {
            get { return this.CrdTmmsField; }
            set { this.CrdTmmsField = value; }
        }
        private ING DurTmmsField;
        public ING DurTmms
        {
            get { return this.DurTmmsField; }
            set { this.DurTmmsField = value; }
        }
        private ING UnBlkModField;
        public ING UnBlkMod
        {
            get { return this.UnBlkModField; }
            set { this.UnBlkModField = value; }
        }
        private ING SecTmmsField;
        public ING SecTmms
        {
            get { return this.SecTmmsField; }
            set { this.SecTmmsField = value; }
        }
        private ING WeiModField;
        public ING WeiMod
        {
            get { return this.WeiModField; }
            set { this.WeiModField = value; }
        }
        private ING WeiTmmsField;
        public ING WeiTmms
        {
            get { return this.WeiTmmsField; }
            set { this.WeiTmmsField = value; }
        }
        /// <summary>
        /// PPVVal and PhGndVal are the only ASG members here, against eleven ING members.
        /// </summary>
        private ASG PPVValField;
        public ASG PPVVal
        {
            get { return this.PPVValField; }
            set { this.PPVValField = value; }
        }
        private ASG PhGndValField;
        public ASG PhGndVal
        {
            get { return this.PhGndValField; }
            set { this.PhGndValField = value; }
        }
        private ING RvAModField;
        public ING RvAMod
        {
            get { return this.RvAModField; }
            set { this.RvAModField = value; }
        }
        private ING RvATmmsField;
        public ING RvATmms
        {
            get { return this.RvATmmsField; }
            set { this.RvATmmsField = value; }
        }
        private ING RvRsTmmsField;
        public ING RvRsTmms
        {
            get { return this.RvRsTmmsField; }
            set { this.RvRsTmmsField = value; }
        }
        #endregion
    }
}
