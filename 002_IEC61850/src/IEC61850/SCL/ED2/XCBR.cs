/*
 * Defines the XCBR node class on CommonLogicalNode. The constructor sets the base id, lnClass
 * ("XCBR") and iedType, then builds twelve data objects (one BCR, one DPC, one DPL, five INS,
 * three SPC and one SPS), each from its property name with lnType and iedType. Unchecked get/set
 * properties expose them, and six of them carry the Required attribute: Pos, OpCnt, CBOpCap,
 * BlkOpn, BlkCls and Loc.
 */
using System.Windows.Forms;

namespace IEC61850.SCL.ED2
{
	public class XCBR : CommonLogicalNode
	{
		/// <summary>
		/// SumSwARs is the only BCR-typed member across these node classes, and XSWI has no
		/// counterpart to it.
		/// </summary>
		private BCR SumSwARsField;

		private DPC PosField;

		private DPL EENameField;

		private INS EEHealthField;

		private INS OpCntField;

		private INS CBOpCapField;

		private INS POWCapField;

		private INS MaxOpCapField;

		private SPC BlkOpnField;

		private SPC BlkClsField;

		private SPC ChaMotEnaField;

		private SPS LocField;

		public BCR SumSwARs
		{
			get
			{
				return SumSwARsField;
			}
			set
			{
				SumSwARsField = value;
			}
		}

		/// <summary>
		/// Pos, the single DPC member, is Required; a setter call can still replace it with null.
		/// </summary>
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

		[Required]
		public INS CBOpCap
		{
			get
			{
				return CBOpCapField;
			}
			set
			{
				CBOpCapField = value;
			}
		}

		public INS POWCap
		{
			get
			{
				return POWCapField;
			}
			set
			{
				POWCapField = value;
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
		/// Example: new XCBR("T6", "IED6") sets lnClass to "XCBR" and builds Pos as new DPC("Pos",
		/// "T6", "IED6"). The lnClass string comes from the enum member name, so it changes only if
		/// that member is renamed.
		/// </summary>
		public XCBR(string lnType, string iedType)
			: base(lnType, iedType)
		{
			base.id = lnType;
			base.lnClass = tLNClassEnum.XCBR.ToString();
			base.iedType = iedType;
			SumSwARsField = new BCR("SumSwARs", lnType, iedType);
			PosField = new DPC("Pos", lnType, iedType);
			EENameField = new DPL("EEName", lnType, iedType);
			EEHealthField = new INS("EEHealth", lnType, iedType);
			OpCntField = new INS("OpCnt", lnType, iedType);
			CBOpCapField = new INS("CBOpCap", lnType, iedType);
			POWCapField = new INS("POWCap", lnType, iedType);
			MaxOpCapField = new INS("MaxOpCap", lnType, iedType);
			BlkOpnField = new SPC("BlkOpn", lnType, iedType);
			BlkClsField = new SPC("BlkCls", lnType, iedType);
			ChaMotEnaField = new SPC("ChaMotEna", lnType, iedType);
			LocField = new SPS("Loc", lnType, iedType);
		}
	}
}
