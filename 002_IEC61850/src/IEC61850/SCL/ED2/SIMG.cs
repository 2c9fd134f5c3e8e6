/*
 * Defines the SIMG node class on CommonLogicalNode. The constructor fills the base id, lnClass
 * ("SIMG") and iedType, then builds thirteen data objects (one DPL, one INS, three MV and eight
 * SPS), each from its property name plus lnType and iedType. Unchecked get/set properties expose
 * them, and only InsAlm carries the Required attribute.
 */
using System.Windows.Forms;

namespace IEC61850.SCL.ED2
{
	public class SIMG : CommonLogicalNode
	{
		private DPL EENameField;

		private INS EEHealthField;

		/// <summary>
		/// The three MV fields Pres, Den and Tmp are paired by name with the PresAlm, DenAlm and
		/// TmpAlm SPS fields further down; the class itself links them only through those names.
		/// </summary>
		private MV PresField;

		private MV DenField;

		private MV TmpField;

		private SPS InsAlmField;

		private SPS InsBlkField;

		private SPS InsTrField;

		private SPS PresAlmField;

		private SPS DenAlmField;

		private SPS TmpAlmField;

		private SPS InsLevMaxField;

		private SPS InsLevMinField;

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

		public MV Pres
		{
			get
			{
				return PresField;
			}
			set
			{
				PresField = value;
			}
		}

		public MV Den
		{
			get
			{
				return DenField;
			}
			set
			{
				DenField = value;
			}
		}

		public MV Tmp
		{
			get
			{
				return TmpField;
			}
			set
			{
				TmpField = value;
			}
		}

		/// <summary>
		/// InsAlm is the single Required member here; assigning null through its setter is not
		/// blocked by this class.
		/// </summary>
		[Required]
		public SPS InsAlm
		{
			get
			{
				return InsAlmField;
			}
			set
			{
				InsAlmField = value;
			}
		}

		public SPS InsBlk
		{
			get
			{
				return InsBlkField;
			}
			set
			{
				InsBlkField = value;
			}
		}

		public SPS InsTr
		{
			get
			{
				return InsTrField;
			}
			set
			{
				InsTrField = value;
			}
		}

		public SPS PresAlm
		{
			get
			{
				return PresAlmField;
			}
			set
			{
				PresAlmField = value;
			}
		}

		public SPS DenAlm
		{
			get
			{
				return DenAlmField;
			}
			set
			{
				DenAlmField = value;
			}
		}

		public SPS TmpAlm
		{
			get
			{
				return TmpAlmField;
			}
			set
			{
				TmpAlmField = value;
			}
		}

		public SPS InsLevMax
		{
			get
			{
				return InsLevMaxField;
			}
			set
			{
				InsLevMaxField = value;
			}
		}

		public SPS InsLevMin
		{
			get
			{
				return InsLevMinField;
			}
			set
			{
				InsLevMinField = value;
			}
		}

		/// <summary>
		/// Example: new SIMG("T2", "IED2") gives lnClass "SIMG" and builds Pres as new MV("Pres",
		/// "T2", "IED2"). Because every field is assigned in this body, each property returns a
		/// non-null object until a caller sets one to null.
		/// </summary>
		public SIMG(string lnType, string iedType)
			: base(lnType, iedType)
		{
			base.id = lnType;
			base.lnClass = tLNClassEnum.SIMG.ToString();
			base.iedType = iedType;
			EENameField = new DPL("EEName", lnType, iedType);
			EEHealthField = new INS("EEHealth", lnType, iedType);
			PresField = new MV("Pres", lnType, iedType);
			DenField = new MV("Den", lnType, iedType);
			TmpField = new MV("Tmp", lnType, iedType);
			InsAlmField = new SPS("InsAlm", lnType, iedType);
			InsBlkField = new SPS("InsBlk", lnType, iedType);
			InsTrField = new SPS("InsTr", lnType, iedType);
			PresAlmField = new SPS("PresAlm", lnType, iedType);
			DenAlmField = new SPS("DenAlm", lnType, iedType);
			TmpAlmField = new SPS("TmpAlm", lnType, iedType);
			InsLevMaxField = new SPS("InsLevMax", lnType, iedType);
			InsLevMinField = new SPS("InsLevMin", lnType, iedType);
		}
	}
}
