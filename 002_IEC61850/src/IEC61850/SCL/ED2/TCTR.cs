/*
 * Defines the TCTR node class on CommonLogicalNode. The constructor stamps the base id, lnClass
 * ("TCTR") and iedType, then builds nine data objects (five ASG, one DPL, two INS and one SAV),
 * each from its property name plus lnType and iedType. Get/set properties expose them without
 * checks, and only Amp is marked Required.
 */
using System.Windows.Forms;

namespace IEC61850.SCL.ED2
{
	public class TCTR : CommonLogicalNode
	{
		private ASG ARtgField;

		private ASG HzRtgField;

		private ASG RatField;

		private ASG CorField;

		private ASG AngCorField;

		private DPL EENameField;

		private INS EEHealthField;

		private INS OpTmhField;

		private SAV AmpField;

		public ASG ARtg
		{
			get
			{
				return ARtgField;
			}
			set
			{
				ARtgField = value;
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
		/// Amp, the lone SAV member, is the only Required one; the five ASG settings above it are
		/// optional.
		/// </summary>
		[Required]
		public SAV Amp
		{
			get
			{
				return AmpField;
			}
			set
			{
				AmpField = value;
			}
		}

		/// <summary>
		/// Example: new TCTR("T4", "IED4") sets lnClass to "TCTR" and builds Rat as new ASG("Rat",
		/// "T4", "IED4").
		/// </summary>
		public TCTR(string lnType, string iedType)
			: base(lnType, iedType)
		{
			base.id = lnType;
			base.lnClass = tLNClassEnum.TCTR.ToString();
			base.iedType = iedType;
			ARtgField = new ASG("ARtg", lnType, iedType);
			HzRtgField = new ASG("HzRtg", lnType, iedType);
			RatField = new ASG("Rat", lnType, iedType);
			CorField = new ASG("Cor", lnType, iedType);
			AngCorField = new ASG("AngCor", lnType, iedType);
			EENameField = new DPL("EEName", lnType, iedType);
			EEHealthField = new INS("EEHealth", lnType, iedType);
			OpTmhField = new INS("OpTmh", lnType, iedType);
			AmpField = new SAV("Amp", lnType, iedType);
		}
	}
}
