/*
 * Builds one logical node with nine data objects of seven kinds (ACD, ACT, ASG, DPC, INC, SPC,
 * SPS). They are created in the constructor in field order, each named after its property and tied
 * to the node's lnType and iedType.
 */
namespace IEC61850.SCL
{
	public class GAPC : CommonLogicalNode
	{
		#region Fields

		private ACD StrField;
		private ACT OpField;
		private ASG StrValField;
		private DPC DPCSOField;
		private INC ISCSOField;
		private INC OpCntRsField;
		private SPC SPCSOField;
		private SPS AutoField;
		private SPS LocField;

		#endregion

		#region Constructors

		public GAPC(string lnType, string iedType)
			: base(lnType, iedType)
		{
			id = lnType;
			lnClass = tLNClassEnum.GAPC.ToString();
			this.iedType = iedType;
			// Both constructor arguments pass unchanged to each new object; for example, new
			// GAPC("T1", "IED1") creates Str as ACD("Str", "T1", "IED1").
			Str = new ACD("Str", lnType, iedType);
			Op = new ACT("Op", lnType, iedType);
			StrVal = new ASG("StrVal", lnType, iedType);
			DPCSO = new DPC("DPCSO", lnType, iedType);
			// ISCSO and OpCntRs are both INC but separate instances, told apart only by the name
			// argument.
			ISCSO = new INC("ISCSO", lnType, iedType);
			OpCntRs = new INC("OpCntRs", lnType, iedType);
			SPCSO = new SPC("SPCSO", lnType, iedType);
			Auto = new SPS("Auto", lnType, iedType);
			Loc = new SPS("Loc", lnType, iedType);
		}

		#endregion

		#region Properties

		/// <summary>
		/// Str and Op are the two properties with Required; the other seven have none.
		/// </summary>
		[Required]
		public ACD Str
		{
			get { return StrField; }
			set { StrField = value; }
		}

		[Required]
		public ACT Op
		{
			get { return OpField; }
			set { OpField = value; }
		}

		public ASG StrVal
		{
			get { return StrValField; }
			set { StrValField = value; }
		}

		public DPC DPCSO
		{
			get { return DPCSOField; }
			set { DPCSOField = value; }
		}

		public INC ISCSO
		{
			get { return ISCSOField; }
			set { ISCSOField = value; }
		}

		public INC OpCntRs
		{
			get { return OpCntRsField; }
			set { OpCntRsField = value; }
		}

		public SPC SPCSO
		{
			get { return SPCSOField; }
			set { SPCSOField = value; }
		}

		public SPS Auto
		{
			get { return AutoField; }
			set { AutoField = value; }
		}

		public SPS Loc
		{
			get { return LocField; }
			set { LocField = value; }
		}

		#endregion
	}
}
