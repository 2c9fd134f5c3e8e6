/*
 * Defines the RSYN node class on top of CommonLogicalNode: the constructor first stamps id,
 * lnClass and iedType on the base, then eagerly builds twenty-two data objects (seven ASG, three
 * ING, three MV, four SPC and five SPS), each from its own name string plus the lnType and iedType
 * it was given. Each object then sits behind a plain get/set property with no checks, so callers
 * can read it or swap it at any time. Only Rel carries the Required attribute.
 */
using System.Windows.Forms;

namespace IEC61850.SCL.ED2
{
	public class RSYN : CommonLogicalNode
	{
		/// <summary>
		/// Backing fields start out null and are filled only by the constructor; the properties
		/// below read and write them directly, with no copying or validation.
		/// </summary>
		private ASG DifVField;

		private ASG DifHzField;

		private ASG DifAngField;

		private ASG DeaLinValField;

		private ASG LivLinValField;

		private ASG DeaBusValField;

		private ASG LivBusValField;

		private ING LivDeaModField;

		private ING PlsTmmsField;

		private ING BkrTmmsField;

		private MV DifVClcField;

		private MV DifHzClcField;

		private MV DifAngClcField;

		private SPC RHzField;

		private SPC LHzField;

		private SPC RVField;

		private SPC LVField;

		private SPS RelField;

		private SPS VIndField;

		private SPS AngIndField;

		private SPS HzIndField;

		private SPS SynPrgField;

		public ASG DifV
		{
			get
			{
				return DifVField;
			}
			set
			{
				DifVField = value;
			}
		}

		public ASG DifHz
		{
			get
			{
				return DifHzField;
			}
			set
			{
				DifHzField = value;
			}
		}

		public ASG DifAng
		{
			get
			{
				return DifAngField;
			}
			set
			{
				DifAngField = value;
			}
		}

		public ASG DeaLinVal
		{
			get
			{
				return DeaLinValField;
			}
			set
			{
				DeaLinValField = value;
			}
		}

		public ASG LivLinVal
		{
			get
			{
				return LivLinValField;
			}
			set
			{
				LivLinValField = value;
			}
		}

		public ASG DeaBusVal
		{
			get
			{
				return DeaBusValField;
			}
			set
			{
				DeaBusValField = value;
			}
		}

		public ASG LivBusVal
		{
			get
			{
				return LivBusValField;
			}
			set
			{
				LivBusValField = value;
			}
		}

		public ING LivDeaMod
		{
			get
			{
				return LivDeaModField;
			}
			set
			{
				LivDeaModField = value;
			}
		}

		public ING PlsTmms
		{
			get
			{
				return PlsTmmsField;
			}
			set
			{
				PlsTmmsField = value;
			}
		}

		public ING BkrTmms
		{
			get
			{
				return BkrTmmsField;
			}
			set
			{
				BkrTmmsField = value;
			}
		}

		public MV DifVClc
		{
			get
			{
				return DifVClcField;
			}
			set
			{
				DifVClcField = value;
			}
		}

		public MV DifHzClc
		{
			get
			{
				return DifHzClcField;
			}
			set
			{
				DifHzClcField = value;
			}
		}

		public MV DifAngClc
		{
			get
			{
				return DifAngClcField;
			}
			set
			{
				DifAngClcField = value;
			}
		}

		public SPC RHz
		{
			get
			{
				return RHzField;
			}
			set
			{
				RHzField = value;
			}
		}

		public SPC LHz
		{
			get
			{
				return LHzField;
			}
			set
			{
				LHzField = value;
			}
		}

		public SPC RV
		{
			get
			{
				return RVField;
			}
			set
			{
				RVField = value;
			}
		}

		public SPC LV
		{
			get
			{
				return LVField;
			}
			set
			{
				LVField = value;
			}
		}

		/// <summary>
		/// Rel is the only member of this class marked Required, yet its setter still accepts any
		/// value, including null, so nothing in this class enforces the attribute.
		/// </summary>
		[Required]
		public SPS Rel
		{
			get
			{
				return RelField;
			}
			set
			{
				RelField = value;
			}
		}

		public SPS VInd
		{
			get
			{
				return VIndField;
			}
			set
			{
				VIndField = value;
			}
		}

		public SPS AngInd
		{
			get
			{
				return AngIndField;
			}
			set
			{
				AngIndField = value;
			}
		}

		public SPS HzInd
		{
			get
			{
				return HzIndField;
			}
			set
			{
				HzIndField = value;
			}
		}

		public SPS SynPrg
		{
			get
			{
				return SynPrgField;
			}
			set
			{
				SynPrgField = value;
			}
		}

		/// <summary>
		/// Example: new RSYN("T1", "IED1") sets id to "T1" and lnClass to "RSYN", the name that
		/// enum ToString returns for that member, and builds DifV as new ASG("DifV", "T1", "IED1").
		/// Every other data object follows the same pattern.
		/// </summary>
		public RSYN(string lnType, string iedType)
			: base(lnType, iedType)
		{
			// id is set to lnType here, whatever the base constructor stored from the same
			// arguments.
			base.id = lnType;
			base.lnClass = tLNClassEnum.RSYN.ToString();
			base.iedType = iedType;
			// The first argument repeats the property name, so renaming a property without
			// changing this string leaves the two out of step.
			DifVField = new ASG("DifV", lnType, iedType);
			DifHzField = new ASG("DifHz", lnType, iedType);
			DifAngField = new ASG("DifAng", lnType, iedType);
			DeaLinValField = new ASG("DeaLinVal", lnType, iedType);
			LivLinValField = new ASG("LivLinVal", lnType, iedType);
			DeaBusValField = new ASG("DeaBusVal", lnType, iedType);
			LivBusValField = new ASG("LivBusVal", lnType, iedType);
			LivDeaModField = new ING("LivDeaMod", lnType, iedType);
			PlsTmmsField = new ING("PlsTmms", lnType, iedType);
			BkrTmmsField = new ING("BkrTmms", lnType, iedType);
			DifVClcField = new MV("DifVClc", lnType, iedType);
			DifHzClcField = new MV("DifHzClc", lnType, iedType);
			DifAngClcField = new MV("DifAngClc", lnType, iedType);
			RHzField = new SPC("RHz", lnType, iedType);
			LHzField = new SPC("LHz", lnType, iedType);
			RVField = new SPC("RV", lnType, iedType);
			LVField = new SPC("LV", lnType, iedType);
			RelField = new SPS("Rel", lnType, iedType);
			VIndField = new SPS("VInd", lnType, iedType);
			AngIndField = new SPS("AngInd", lnType, iedType);
			HzIndField = new SPS("HzInd", lnType, iedType);
			SynPrgField = new SPS("SynPrg", lnType, iedType);
		}
	}
}
