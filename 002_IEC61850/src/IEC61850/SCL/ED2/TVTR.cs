/*
 * Defines the TVTR node class on CommonLogicalNode, built the same way as TCTR. The constructor
 * sets the base id, lnClass ("TVTR") and iedType, then creates ten data objects (five ASG, one
 * DPL, two INS, one SAV and one SPS), each named after its property. Compared with TCTR, it has
 * VRtg in place of ARtg, Vol in place of Amp, and one extra SPS, FuFail.
 */
using System.Windows.Forms;

namespace IEC61850.SCL.ED2
{
	public class TVTR : CommonLogicalNode
	{
		private ASG VRtgField;

		private ASG HzRtgField;

		private ASG RatField;

		private ASG CorField;

		private ASG AngCorField;

		private DPL EENameField;

		private INS EEHealthField;

		private INS OpTmhField;

		private SAV VolField;

		private SPS FuFailField;

		public ASG VRtg
		{
			get
			{
				return VRtgField;
			}
			set
			{
				VRtgField = value;
			}
		}

		public ASG HzRtg
		{
			get
			{
				return HzRtgField;
			}
			set
			{
				HzRtgField = value;
			}
		}

		public ASG Rat
		{
			get
			{
				return RatField;
			}
			set
			{
				RatField = value;
			}
		}

		public ASG Cor
		{
			get
			{
				return CorField;
			}
			set
			{
				CorField = value;
			}
		}

		public ASG AngCor
		{
			get
			{
				return AngCorField;
			}
			set
			{
				AngCorField = value;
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

		/// <summary>
		/// Vol is the only Required member; FuFail and the rating and correction settings are not
		/// marked.
		/// </summary>
		[Required]
		public SAV Vol
		{
			get
			{
				return VolField;
			}
			set
			{
				VolField = value;
			}
		}

		public SPS FuFail
		{
			get
			{
				return FuFailField;
			}
			set
			{
				FuFailField = value;
			}
		}

		/// <summary>
		/// Example: new TVTR("T5", "IED5") gives lnClass "TVTR" and builds FuFail as new
		/// SPS("FuFail", "T5", "IED5"). id is always lnType, so two nodes built with the same
		/// lnType share an id.
		/// </summary>
		public TVTR(string lnType, string iedType)
			: base(lnType, iedType)
		{
			base.id = lnType;
			base.lnClass = tLNClassEnum.TVTR.ToString();
			base.iedType = iedType;
			VRtgField = new ASG("VRtg", lnType, iedType);
			HzRtgField = new ASG("HzRtg", lnType, iedType);
			RatField = new ASG("Rat", lnType, iedType);
			CorField = new ASG("Cor", lnType, iedType);
			AngCorField = new ASG("AngCor", lnType, iedType);
			EENameField = new DPL("EEName", lnType, iedType);
			EEHealthField = new INS("EEHealth", lnType, iedType);
			OpTmhField = new INS("OpTmh", lnType, iedType);
			VolField = new SAV("Vol", lnType, iedType);
			FuFailField = new SPS("FuFail", lnType, iedType);
		}
	}
}
