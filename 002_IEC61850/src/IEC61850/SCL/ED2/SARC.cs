/*
 * Defines the SARC node class on CommonLogicalNode. Its constructor sets the base id, lnClass
 * ("SARC") and iedType, then builds seven data objects (one DPL, three INC, one INS and two SPS),
 * each named after its property and given the same lnType and iedType. The properties read or
 * replace these objects as they are.
 */
using System.Windows.Forms;

namespace IEC61850.SCL.ED2
{
	public class SARC : CommonLogicalNode
	{
		private DPL EENameField;

		private INC OpCntRsField;

		private INC FACntRsField;

		private INC ArcCntRsField;

		private INS EEHealthField;

		private SPS FADetField;

		private SPS SwArcDetField;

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

		public INC OpCntRs
		{
			get
			{
				return OpCntRsField;
			}
			set
			{
				OpCntRsField = value;
			}
		}

		/// <summary>
		/// FACntRs and FADet are the two members marked Required; the other five are not, although
		/// the constructor creates all seven.
		/// </summary>
		[Required]
		public INC FACntRs
		{
			get
			{
				return FACntRsField;
			}
			set
			{
				FACntRsField = value;
			}
		}

		public INC ArcCntRs
		{
			get
			{
				return ArcCntRsField;
			}
			set
			{
				ArcCntRsField = value;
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
		public SPS FADet
		{
			get
			{
				return FADetField;
			}
			set
			{
				FADetField = value;
			}
		}

		public SPS SwArcDet
		{
			get
			{
				return SwArcDetField;
			}
			set
			{
				SwArcDetField = value;
			}
		}

		public SARC(string lnType, string iedType)
			: base(lnType, iedType)
		{
			base.id = lnType;
			base.lnClass = tLNClassEnum.SARC.ToString();
			base.iedType = iedType;
			EENameField = new DPL("EEName", lnType, iedType);
			OpCntRsField = new INC("OpCntRs", lnType, iedType);
			FACntRsField = new INC("FACntRs", lnType, iedType);
			ArcCntRsField = new INC("ArcCntRs", lnType, iedType);
			EEHealthField = new INS("EEHealth", lnType, iedType);
			FADetField = new SPS("FADet", lnType, iedType);
			SwArcDetField = new SPS("SwArcDet", lnType, iedType);
		}
	}
}
