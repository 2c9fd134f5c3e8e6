/*
 * Defines the SPDC node class on CommonLogicalNode. Its constructor sets the base id, lnClass
 * ("SPDC") and iedType, then builds five data objects (one DPL, two INS, one MV and one SPS), each
 * named after its property.
 */
using System.Windows.Forms;

namespace IEC61850.SCL.ED2
{
	public class SPDC : CommonLogicalNode
	{
		private DPL EENameField;

		private INS EEHealthField;

		private INS OpCntField;

		private MV AcuPaDschField;

		private SPS PaDschAlmField;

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

		/// <summary>
		/// OpCnt is the only Required member and is typed INS here, whereas SARC declares its
		/// counters as INC.
		/// </summary>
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

		public MV AcuPaDsch
		{
			get
			{
				return AcuPaDschField;
			}
			set
			{
				AcuPaDschField = value;
			}
		}

		public SPS PaDschAlm
		{
			get
			{
				return PaDschAlmField;
			}
			set
			{
				PaDschAlmField = value;
			}
		}

		public SPDC(string lnType, string iedType)
			: base(lnType, iedType)
		{
			base.id = lnType;
			base.lnClass = tLNClassEnum.SPDC.ToString();
			base.iedType = iedType;
			EENameField = new DPL("EEName", lnType, iedType);
			EEHealthField = new INS("EEHealth", lnType, iedType);
			OpCntField = new INS("OpCnt", lnType, iedType);
			AcuPaDschField = new MV("AcuPaDsch", lnType, iedType);
			PaDschAlmField = new SPS("PaDschAlm", lnType, iedType);
		}
	}
}
