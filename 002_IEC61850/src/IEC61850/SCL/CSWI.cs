/*
 * Builds one logical node with eight data objects: two ACT, four DPC, one INC and one SPS. The
 * constructor sets the node's id to lnType and its class to "CSWI". It then creates each data
 * object under its property name with the same lnType and iedType.
 */
namespace IEC61850.SCL
{
	public class CSWI : CommonLogicalNode
	{
		#region Fields

		private ACT OpClsField;
		private ACT OpOpnField;
		private DPC PosField;
		private DPC PosAField;
		private DPC PosBField;
		private DPC PosCField;
		private INC OpCntRsField;
		private SPS LocField;

		#endregion

		#region Constructors

		public CSWI(string lnType, string iedType)
			: base(lnType, iedType)
		{
			id = lnType;
			lnClass = tLNClassEnum.CSWI.ToString();
			this.iedType = iedType;
			// OpCls and OpOpn are distinct ACT instances, so changing one never affects the other.
			OpCls = new ACT("OpCls", lnType, iedType);
			OpOpn = new ACT("OpOpn", lnType, iedType);
			// Pos, PosA, PosB and PosC are four separate DPC objects that differ only in the name
			// passed in; Pos alone carries Required.
			Pos = new DPC("Pos", lnType, iedType);
			PosA = new DPC("PosA", lnType, iedType);
			PosB = new DPC("PosB", lnType, iedType);
			PosC = new DPC("PosC", lnType, iedType);
			OpCntRs = new INC("OpCntRs", lnType, iedType);
			Loc = new SPS("Loc", lnType, iedType);
		}

		#endregion

		#region Properties

		public ACT OpCls
		{
			get { return OpClsField; }
			set { OpClsField = value; }
		}

		public ACT OpOpn
		{
			get { return OpOpnField; }
			set { OpOpnField = value; }
		}

		[Required]
		public DPC Pos
		{
			get { return PosField; }
			set { PosField = value; }
		}

		public DPC PosA
		{
			get { return PosAField; }
			set { PosAField = value; }
		}

		public DPC PosB
		{
			get { return PosBField; }
			set { PosBField = value; }
		}

		public DPC PosC
		{
			get { return PosCField; }
			set { PosCField = value; }
		}

		private INC OpCntRs
		{
			get { return OpCntRsField; }
			set { OpCntRsField = value; }
		}

		public SPS Loc
		{
			get { return LocField; }
			set { LocField = value; }
		}

		#endregion
	}
}
