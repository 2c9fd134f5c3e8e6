/*
 * Builds one logical node with eleven data objects across seven kinds (DPC, DPL, INC, INS, MV,
 * SPC, SPS). The base constructor receives lnType and iedType first. This constructor then sets
 * id, lnClass and iedType and creates every data object with its property name and those two
 * values. No property carries Required, and the setters store whatever they are given, including
 * null.
 */
namespace IEC61850.SCL
{
	public class GGIO : CommonLogicalNode
	{
		#region Fields

		private DPC DPCSOField;
		private DPL EENameField;
		private INC ISCSOField;
		private INC OpCntRsField;
		private INS EEHealthField;
		private INS IntInField;
		private MV AnInField;
		private SPC SPCSOField;
		private SPS AlmField;
		private SPS IndField;
		private SPS LocField;

		#endregion

		#region Constructors

		public GGIO(string lnType, string iedType)
			: base(lnType, iedType)
		{
			// id repeats lnType, so two GGIO objects built from the same lnType share an id.
			id = lnType;
			lnClass = tLNClassEnum.GGIO.ToString();
			this.iedType = iedType;
			// Each call makes a new object, so instances share no data objects unless a caller
			// assigns one across.
			DPCSO = new DPC("DPCSO", lnType, iedType);
			EEName = new DPL("EEName", lnType, iedType);
			ISCSO = new INC("ISCSO", lnType, iedType);
			OpCntRs = new INC("OpCntRs", lnType, iedType);
			EEHealth = new INS("EEHealth", lnType, iedType);
			IntIn = new INS("IntIn", lnType, iedType);
			AnIn = new MV("AnIn", lnType, iedType);
			SPCSO = new SPC("SPCSO", lnType, iedType);
			Alm = new SPS("Alm", lnType, iedType);
			Ind = new SPS("Ind", lnType, iedType);
			Loc = new SPS("Loc", lnType, iedType);
		}

		#endregion

		#region Properties

		public DPC DPCSO
		{
			get { return DPCSOField; }
			set { DPCSOField = value; }
		}

		public DPL EEName
		{
			get { return EENameField; }
			set { EENameField = value; }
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

		public INS EEHealth
		{
			get { return EEHealthField; }
			set { EEHealthField = value; }
		}

		public INS IntIn
		{
			get { return IntInField; }
			set { IntInField = value; }
		}

		public MV AnIn
		{
			get { return AnInField; }
			set { AnInField = value; }
		}

		public SPC SPCSO
		{
			get { return SPCSOField; }
			set { SPCSOField = value; }
		}

		public SPS Alm
		{
			get { return AlmField; }
			set { AlmField = value; }
		}

		public SPS Ind
		{
			get { return IndField; }
			set { IndField = value; }
		}

		public SPS Loc
		{
			get { return LocField; }
			set { LocField = value; }
		}

		#endregion
	}
}
