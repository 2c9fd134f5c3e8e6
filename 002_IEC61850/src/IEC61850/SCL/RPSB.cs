using System;

namespace IEC61850.SCL
{
    /// <summary>
    /// Logical node RPSB. It builds all its data objects in the constructor, and none of its
    /// properties carries [Required].
    /// </summary>
    public class RPSB : CommonLogicalNode
    {
        #region Private Members
        private ACD StrField = null;
        private ACT OpField = null;
        private ASG SwgValField = null;
        private ASG SwgRisField = null;
        private ASG SwgReactField = null;
        private INC OpCntRsField = null;
        private ING SwgTmmsField = null;
        private ING UnBlkTmmsField = null;
        private ING MaxNumSlpField = null;
        private ING EvTmmsField = null;
        private SPG ZeroEnaField = null;
        private SPG NgEnaField = null;
        private SPG MaxEnaField = null;
        private SPS BlkZnField = null;
        #endregion
        #region Constructor
        /// <summary>
        /// lnType becomes the node's id and is passed to every data object, together with iedType,
        /// so all objects point back to this node type.
        /// </summary>
        public RPSB(string lnType, string iedType)
            : base(lnType,iedType)
        {
            this.id = lnType;
            // lnClass is the enum member's name, so it reads "RPSB" and stays in step with
            // tLNClassEnum if that member is renamed.
            this.lnClass = tLNClassEnum.RPSB.ToString();
            this.iedType = iedType;
            // Each data object's name string matches its property name. Keep the two the same when
            // adding or renaming objects.
            StrField = new ACD("Str", lnType, iedType);
            OpField = new ACT("Op", lnType, iedType);
            SwgValField = new ASG("SwgVal", lnType, iedType);
            SwgRisField = new ASG("SwgRis", lnType, iedType);
            SwgReactField = new ASG("SwgReact", lnType, iedType);
            OpCntRsField = new INC("OpCntRs", lnType, iedType);
            SwgTmmsField = new ING("SwgTmms", lnType, iedType);
            UnBlkTmmsField = new ING("UnBlkTmms", lnType, iedType);
            MaxNumSlpField = new ING("MaxNumSlp", lnType, iedType);
            EvTmmsField = new ING("EvTmms", lnType, iedType);
            ZeroEnaField = new SPG("ZeroEna", lnType, iedType);
            NgEnaField = new SPG("NgEna", lnType, iedType);
            MaxEnaField = new SPG("MaxEna", lnType, iedType);
            BlkZnField = new SPS("BlkZn", lnType, iedType);
        }
        #endregion
        #region Public Properties
        // LN: RPSB Status information
        // Data Object Name(short): Str
        // Common Data Class: ACD
        // Data Object Description: Start
        public ACD Str
        {
            // The setter takes any value, including null, which drops the default object built in
            // the constructor.
            set { StrField = value; }
            get { return (StrField); }
        }
        // LN: RPSB Controls
        // Data Object Name(short): Op
        // Common Data Class: ACT
        // Data Object Description: Operate
        public ACT Op
        {
            set { OpField = value; }
            get { return (OpField); }
        }
        // LN: RPSB Settings
        // Data Object Name(short): SwgVal
        // Common Data Class: ASG
        public ASG SwgVal
        {
            // SwgVal, SwgRis and SwgReact are three separate ASG settings, each created with its
            // own name.
            set { SwgValField = value; }
            get { return (SwgValField); }
        }
        // LN: RPSB Settings
        // Data Object Name(short): SwgRis
        // Common Data Class: ASG
        public ASG SwgRis
        {
            set { SwgRisField = value; }
            get { return (SwgRisField); }
        }
        // LN: RPSB Settings
        // Data Object Name(short): SwgReact
        // Common Data Class: ASG
        public ASG SwgReact
        {
            set { SwgReactField = value; }
            get { return (SwgReactField); }
        }
        // LN: RPSB Metered values
        // Data Object Name(short): OpCntRs
        // Common Data Class: INC
        // Data Object Description: Operation Counter Resetable
        public INC OpCntRs
        {
            // OpCntRs is an INC, the controllable integer class, unlike the INS counters on the
            // switchgear nodes.
            set { OpCntRsField = value; }
            get { return (OpCntRsField); }
        }
        // LN: RPSB Settings
        // Data Object Name(short): SwgTmms
        // Common Data Class: ING
        // Data Object Description: Switching Timer
        public ING SwgTmms
        {
            // The four ING timers and counters below are independent settings. The constructor
            // gives each a default object.
            set { SwgTmmsField = value; }
            get { return (SwgTmmsField); }
        }
        // LN: RPSB Settings
        // Data Object Name(short): UnBlkTmms
        // Common Data Class: ING
        // Data Object Description: Unblocking Timer
        public ING UnBlkTmms
        {
            set { UnBlkTmmsField = value; }
            get { return (UnBlkTmmsField); }
        }
        // LN: RPSB Settings
        // Data Object Name(short): MaxNumSlp
        // Common Data Class: ING
        // Data Object Description: Maximal Number Of Slips
        public ING MaxNumSlp
        {
            set { MaxNumSlpField = value; }
            get { return (MaxNumSlpField); }
        }
        // LN: RPSB Settings
        // Data Object Name(short): EvTmms
        // Common Data Class: ING
        // Data Object Description: Evolving Fault Timer
        public ING EvTmms
        {
            set { EvTmmsField = value; }
            get { return (EvTmmsField); }
        }
        // LN: RPSB Settings
        // Data Object Name(short): ZeroEna
        // Common Data Class: SPG
        // Data Object Description: Zero Seq Protection
        public SPG ZeroEna
        {
            // ZeroEna, NgEna and MaxEna are SPG enable settings, one per sequence component named
            // in their descriptions.
            set { ZeroEnaField = value; }
            get { return (ZeroEnaField); }
        }
        // LN: RPSB Settings
        // Data Object Name(short): NgEna
        // Common Data Class: SPG
        // Data Object Description: Neg Seq Protection
        public SPG NgEna
        {
            set { NgEnaField = value; }
            get { return (NgEnaField); }
        }
        // LN: RPSB Settings
        // Data Object Name(short): MaxEna
        // Common Data Class: SPG
        // Data Object Description: Pos Seq Protection
        public SPG MaxEna
        {
            set { MaxEnaField = value; }
            get { return (MaxEnaField); }
        }
        // LN: RPSB Status information
        // Data Object Name(short): BlkZn
        // Common Data Class: SPS
        // Data Object Description: Block distance zone operation
        public SPS BlkZn
        {
            // BlkZn is the only SPS status object on this node.
            set { BlkZnField = value; }
            get { return (BlkZnField); }
        }
        #endregion
    }
}
