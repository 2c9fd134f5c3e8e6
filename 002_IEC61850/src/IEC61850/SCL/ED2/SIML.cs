/*
 * Defines the SIML node class on CommonLogicalNode. The constructor sets id to lnType, lnClass to
 * "SIML" and iedType on the base, then assigns all twenty-one fields (one DPL, one INS, six MV and
 * thirteen SPS) with objects named after their properties and carrying the same lnType and
 * iedType. Plain get/set properties expose each field, and only InsAlm is marked Required.
 */
using System.Windows.Forms;

namespace IEC61850.SCL.ED2
{
	public class SIML : CommonLogicalNode
	{
		/// <summary>
		/// Backing fields stay null until the constructor runs; they are read and written only
		/// through the matching properties below.
		/// </summary>
		private DPL EENameField;

		private INS EEHealthField;

		private MV TmpField;

		private MV LevField;

		private MV PresField;

		/// <summary>
		/// H2O, H2OTmp and H2 are distinct MV fields; the constructor gives each its own name
		/// string, so they remain separate objects.
		/// </summary>
		private MV H2OField;

		private MV H2OTmpField;

		private MV H2Field;

		private SPS InsAlmField;

		private SPS InsBlkField;

		private SPS InsTrField;

		private SPS TmpAlmField;

		private SPS PresTrField;

		private SPS PresAlmField;

		private SPS GasInsAlmField;

		private SPS GasInsTrField;

		private SPS GasFlwTrField;

		private SPS InsLevMaxField;

		private SPS InsLevMinField;

		private SPS H2AlmField;

		private SPS MstAlmField;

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

		public MV Lev
		{
			get
			{
				return LevField;
			}
			set
			{
				LevField = value;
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

		public MV H2O
		{
			get
			{
				return H2OField;
			}
			set
			{
				H2OField = value;
			}
		}

		public MV H2OTmp
		{
			get
			{
				return H2OTmpField;
			}
			set
			{
				H2OTmpField = value;
			}
		}

		public MV H2
		{
			get
			{
				return H2Field;
			}
			set
			{
				H2Field = value;
			}
		}

		/// <summary>
		/// InsAlm is the only Required member of this class; the other twenty members carry no such
		/// attribute.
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

		public SPS PresTr
		{
			get
			{
				return PresTrField;
			}
			set
			{
				PresTrField = value;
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

		public SPS GasInsAlm
		{
			get
			{
				return GasInsAlmField;
			}
			set
			{
				GasInsAlmField = value;
			}
		}

		public SPS GasInsTr
		{
			get
			{
				return GasInsTrField;
			}
			set
			{
				GasInsTrField = value;
			}
		}

		public SPS GasFlwTr
		{
			get
			{
				return GasFlwTrField;
			}
			set
			{
				GasFlwTrField = value;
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

		public SPS H2Alm
		{
			get
			{
				return H2AlmField;
			}
			set
			{
				H2AlmField = value;
			}
		}

		public SPS MstAlm
		{
			get
			{
				return MstAlmField;
			}
			set
			{
				MstAlmField = value;
			}
		}

		/// <summary>
		/// Example: new SIML("T3", "IED3") sets lnClass to "SIML" and builds Lev as new MV("Lev",
		/// "T3", "IED3") and MstAlm as new SPS("MstAlm", "T3", "IED3"). Every field here is filled
		/// in the same way.
		/// </summary>
		public SIML(string lnType, string iedType)
			: base(lnType, iedType)
		{
			// These base values are written before any data object is built, so id, lnClass and
			// iedType are already in place while the fields are filled.
			base.id = lnType;
			base.lnClass = tLNClassEnum.SIML.ToString();
			base.iedType = iedType;
			EENameField = new DPL("EEName", lnType, iedType);
			EEHealthField = new INS("EEHealth", lnType, iedType);
			TmpField = new MV("Tmp", lnType, iedType);
			LevField = new MV("Lev", lnType, iedType);
			PresField = new MV("Pres", lnType, iedType);
			H2OField = new MV("H2O", lnType, iedType);
			H2OTmpField = new MV("H2OTmp", lnType, iedType);
			H2Field = new MV("H2", lnType, iedType);
			InsAlmField = new SPS("InsAlm", lnType, iedType);
			InsBlkField = new SPS("InsBlk", lnType, iedType);
			InsTrField = new SPS("InsTr", lnType, iedType);
			InsAlmField = new SPS("InsAlm", lnType, iedType);
			PresTrField = new SPS("PresTr", lnType, iedType);
			PresAlmField = new SPS("PresAlm", lnType, iedType);
			GasInsAlmField = new SPS("GasInsAlm", lnType, iedType);
			GasInsTrField = new SPS("GasInsTr", lnType, iedType);
			GasFlwTrField = new SPS("GasFlwTr", lnType, iedType);
			InsLevMaxField = new SPS("InsLevMax", lnType, iedType);
			InsLevMinField = new SPS("InsLevMin", lnType, iedType);
			H2AlmField = new SPS("H2Alm", lnType, iedType);
			MstAlmField = new SPS("MstAlm", lnType, iedType);
			TmpAlmField = new SPS("TmpAlm", lnType, iedType);
		}
	}
}
