/*
 * Describes one logical node with nineteen data objects of seven kinds (ASG, DPL, INC, INS, MV,
 * SPC, SPS). The base constructor runs first with the same lnType and iedType. This constructor
 * then overwrites id, lnClass and iedType and creates each data object. Every data object gets its
 * property name as its own name plus the node's lnType and iedType, so all of them refer back to
 * the same type. Properties are plain field wrappers with no checks, so a caller may replace or
 * clear any of them after construction.
 */
namespace IEC61850.SCL
{
	public class CCGR : CommonLogicalNode
	{
		#region Fields

		private ASG OilTmpSetField;
		private DPL EENameField;
		private INC FanCtlField;
		private INC FanCtlGenField;
		private INC PmpCtlField;
		private INC PmpCtlGenField;
		private INS EEHealthField;
		private INS OpTmhField;
		private MV EnvTmpField;
		private MV FanAField;
		private MV FanFlwField;
		private MV OilMotAField;
		private MV OilTmplnField;
		private MV OilTmpOutField;
		private SPC CECtlField;
		private SPS AutoField;
		private SPS FanOvCurField;
		private SPS PmpAlmField;
		private SPS PmpOvCurField;

		#endregion

		#region Constructors

		public CCGR(string lnType, string iedType)
			: base(lnType, iedType)
		{
			// id and lnType hold the same string; for example, new CCGR("T1", "IED1") yields id
			// "T1" and lnClass "CCGR".
			id = lnType;
			lnClass = tLNClassEnum.CCGR.ToString();
			this.iedType = iedType;
			// Assigning through the properties sets the same backing fields, since each setter
			// only stores the value. Each new instance gets its own objects, none shared with
			// other CCGR instances.
			OilTmpSet = new ASG("OilTmpSet", lnType, iedType);
			EEName = new DPL("EEName", lnType, iedType);
			FanCtl = new INC("FanCtl", lnType, iedType);
			FanCtlGen = new INC("FanCtlGen", lnType, iedType);
			PmpCtl = new INC("PmpCtl", lnType, iedType);
			PmpCtlGen = new INC("PmpCtlGen", lnType, iedType);
			EEHealth = new INS("EEHealth", lnType, iedType);
			OpTmh = new INS("OpTmh", lnType, iedType);
			EnvTmp = new MV("EnvTmp", lnType, iedType);
			FanA = new MV("FanA", lnType, iedType);
			FanFlw = new MV("FanFlw", lnType, iedType);
			OilMotA = new MV("OilMotA", lnType, iedType);
			OilTmpln = new MV("OilTmpln", lnType, iedType);
			OilTmpOut = new MV("OilTmpOut", lnType, iedType);
			CECtl = new SPC("CECtl", lnType, iedType);
			Auto = new SPS("Auto", lnType, iedType);
			FanOvCur = new SPS("FanOvCur", lnType, iedType);
			PmpAlm = new SPS("PmpAlm", lnType, iedType);
			PmpOvCur = new SPS("PmpOvCur", lnType, iedType);
		}

		#endregion

		#region Properties

		/// <summary>
		/// No property in this class carries the Required attribute, unlike some properties in the
		/// other node classes here.
		/// </summary>
		public ASG OilTmpSet
		{
			get { return OilTmpSetField; }
			set { OilTmpSetField = value; }
		}

		public DPL EEName
		{
			get { return EENameField; }
			set { EENameField = value; }
		}

		public INC FanCtl
		{
			get { return FanCtlField; }
			set { FanCtlField = value; }
		}

		public INC FanCtlGen
		{
			get { return FanCtlGenField; }
			set { FanCtlGenField = value; }
		}

		public INC PmpCtl
		{
			get { return PmpCtlField; }
			set { PmpCtlField = value; }
		}

		public INC PmpCtlGen
		{
			get { return PmpCtlGenField; }
			set { PmpCtlGenField = value; }
		}

		public INS EEHealth
		{
			get { return EEHealthField; }
			set { EEHealthField = value; }
		}

		public INS OpTmh
		{
			get { return OpTmhField; }
			set { OpTmhField = value; }
		}

		public MV EnvTmp
		{
			get { return EnvTmpField; }
			set { EnvTmpField = value; }
		}

		public MV FanA
		{
			get { return FanAField; }
			set { FanAField = value; }
		}

		public MV FanFlw
		{
			get { return FanFlwField; }
			set { FanFlwField = value; }
		}

		public MV OilMotA
		{
			get { return OilMotAField; }
			set { OilMotAField = value; }
		}

		public MV OilTmpln
		{
			get { return OilTmplnField; }
			set { OilTmplnField = value; }
		}

		public MV OilTmpOut
		{
			get { return OilTmpOutField; }
			set { OilTmpOutField = value; }
		}

		public SPC CECtl
		{
			get { return CECtlField; }
			set { CECtlField = value; }
		}

		public SPS Auto
		{
			get { return AutoField; }
			set { AutoField = value; }
		}

		public SPS FanOvCur
		{
			get { return FanOvCurField; }
			set { FanOvCurField = value; }
		}

		public SPS PmpAlm
		{
			get { return PmpAlmField; }
			set { PmpAlmField = value; }
		}

		public SPS PmpOvCur
		{
			get { return PmpOvCurField; }
			set { PmpOvCurField = value; }
		}

		#endregion
	}
}
