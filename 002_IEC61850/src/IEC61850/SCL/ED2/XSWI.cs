/*
 * Defines the XSWI node class on CommonLogicalNode. The constructor sets the base id, lnClass
 * ("XSWI") and iedType, then builds eleven data objects (one DPC, one DPL, five INS, three SPC and
 * one SPS), each named after its property. It mirrors XCBR without SumSwARs, with SwTyp and
 * SwOpCap in place of CBOpCap and POWCap. Seven of its members are marked Required.
 */
using System.Windows.Forms;

namespace IEC61850.SCL.ED2
{
	public class XSWI : CommonLogicalNode
	{
		private DPC PosField;

		private DPL EENameField;

		private INS EEHealthField;

		private INS OpCntField;

		private INS SwTypField;

		private INS SwOpCapField;

		private INS MaxOpCapField;

		private SPC BlkOpnField;

		private SPC BlkClsField;

		private SPC ChaMotEnaField;

		private SPS LocField;

		[Required]
		public DPC Pos
		{
			get
			{
				return PosField;
			}
			set
			{
				PosField = value;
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

		[Required]
		public INS OpCnt
		{
			get
			{
				return OpCntField;
			}
			set
			{
				OpCntField = value;
			}
		}

		/// <summary>
		/// SwTyp and SwOpCap are both Required, unlike MaxOpCap, which shares the INS type but is
		/// optional.
		/// </summary>
		[Required]
		public INS SwTyp
		{
			get
			{
				return SwTypField;
			}
			set
			{
				SwTypField = value;
			}
		}

		[Required]
		public INS SwOpCap
		{
			get
			{
				return SwOpCapField;
			}
			set
			{
				SwOpCapField = value;
			}
		}

		public INS MaxOpCap
		{
			get
			{
				return MaxOpCapField;
			}
			set
			{
				MaxOpCapField = value;
			}
		}

		[Required]
		public SPC BlkOpn
		{
			get
			{
				return BlkOpnField;
			}
			set
			{
				BlkOpnField = value;
			}
		}

		[Required]
		public SPC BlkCls
		{
			get
			{
				return BlkClsField;
			}
			set
			{
				BlkClsField = value;
			}
		}

		public SPC ChaMotEna
		{
			get
			{
				return ChaMotEnaField;
			}
			set
			{
				ChaMotEnaField = value;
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
		/// Example: new XSWI("T7", "IED7") gives lnClass "XSWI" and builds SwTyp as new
		/// INS("SwTyp", "T7", "IED7").
		/// </summary>
		public XSWI(string lnType, string iedType)
			: base(lnType, iedType)
		{
			base.id = lnType;
			base.lnClass = tLNClassEnum.XSWI.ToString();
			base.iedType = iedType;
			PosField = new DPC("Pos", lnType, iedType);
			EENameField = new DPL("EEName", lnType, iedType);
			EEHealthField = new INS("EEHealth", lnType, iedType);
			OpCntField = new INS("OpCnt", lnType, iedType);
			SwTypField = new INS("SwTyp", lnType, iedType);
			SwOpCapField = new INS("SwOpCap", lnType, iedType);
			MaxOpCapField = new INS("MaxOpCap", lnType, iedType);
			BlkOpnField = new SPC("BlkOpn", lnType, iedType);
			BlkClsField = new SPC("BlkCls", lnType, iedType);
			ChaMotEnaField = new SPC("ChaMotEna", lnType, iedType);
			LocField = new SPS("Loc", lnType, iedType);
		}
	}
}
