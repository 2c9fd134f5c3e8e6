/*
 * Defines the YEFN node class on CommonLogicalNode. The constructor sets the base id, lnClass
 * ("YEFN") and iedType, then builds seven data objects (one APC, one DPL, two INS, one ISC, one MV
 * and one SPS), each from its property name plus lnType and iedType. ColTapPos, ECA and Loc are
 * the Required members.
 */
using System.Windows.Forms;

namespace IEC61850.SCL.ED2
{
	public class YEFN : CommonLogicalNode
	{
		/// <summary>
		/// ColPos is the only APC-typed field among these node classes.
		/// </summary>
		private APC ColPosField;

		private DPL EENameField;

		private INS EEHealthField;

		private INS OpTmhField;

		private ISC ColTapPosField;

		private MV ECAField;

		private SPS LocField;

		public APC ColPos
		{
			get
			{
				return ColPosField;
			}
			set
			{
				ColPosField = value;
			}
		}

		public DPL EEName
		{
			get
			{
				return EENameField;
			}
			set
			{
				EENameField = value;
			}
		}

		public INS EEHealth
		{
			get
			{
				return EEHealthField;
			}
			set
			{
				EEHealthField = value;
			}
		}

		public INS OpTmh
		{
			get
			{
				return OpTmhField;
			}
			set
			{
				OpTmhField = value;
			}
		}

		[Required]
		public ISC ColTapPos
		{
			get
			{
				return ColTapPosField;
			}
			set
			{
				ColTapPosField = value;
			}
		}

		[Required]
		public MV ECA
		{
			get
			{
				return ECAField;
			}
			set
			{
				ECAField = value;
			}
		}

		[Required]
		public SPS Loc
		{
			get
			{
				return LocField;
			}
			set
			{
				LocField = value;
			}
		}

		/// <summary>
		/// Example: new YEFN("T8", "IED8") sets lnClass to "YEFN" and builds ColTapPos as new
		/// ISC("ColTapPos", "T8", "IED8").
		/// </summary>
		public YEFN(string lnType, string iedType)
			: base(lnType, iedType)
		{
			base.id = lnType;
			base.lnClass = tLNClassEnum.YEFN.ToString();
			base.iedType = iedType;
			ColPosField = new APC("ColPos", lnType, iedType);
			EENameField = new DPL("EEName", lnType, iedType);
			EEHealthField = new INS("EEHealth", lnType, iedType);
			OpTmhField = new INS("OpTmh", lnType, iedType);
			ColTapPosField = new ISC("ColTapPos", lnType, iedType);
			ECAField = new MV("ECA", lnType, iedType);
			LocField = new SPS("Loc", lnType, iedType);
		}
	}
}
