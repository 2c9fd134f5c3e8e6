/*
 * Defines the YLTC node class on CommonLogicalNode. The constructor stamps the base id, lnClass
 * ("YLTC") and iedType, then builds ten data objects (one BSC, one DPL, two INS, one ISC, two MV
 * and three SPS), each named after its property. Plain get/set properties expose them, and only
 * EndPosR and EndPosL are marked Required.
 */
using System.Windows.Forms;

namespace IEC61850.SCL.ED2
{
	public class YLTC : CommonLogicalNode
	{
		private BSC TapChgField;

		private DPL EENameField;

		private INS EEHealthField;

		private INS OpCntField;

		/// <summary>
		/// TapPos is typed ISC like YEFN's ColTapPos, but unlike that member it is not marked
		/// Required.
		/// </summary>
		private ISC TapPosField;

		private MV TorqField;

		private MV MotDrvAField;

		private SPS EndPosRField;

		private SPS EndPosLField;

		private SPS OilFilField;

		public BSC TapChg
		{
			get
			{
				return TapChgField;
			}
			set
			{
				TapChgField = value;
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

		public ISC TapPos
		{
			get
			{
				return TapPosField;
			}
			set
			{
				TapPosField = value;
			}
		}

		public MV Torq
		{
			get
			{
				return TorqField;
			}
			set
			{
				TorqField = value;
			}
		}

		public MV MotDrvA
		{
			get
			{
				return MotDrvAField;
			}
			set
			{
				MotDrvAField = value;
			}
		}

		/// <summary>
		/// EndPosR and EndPosL are the only Required members here; TapChg and TapPos are optional.
		/// </summary>
		[Required]
		public SPS EndPosR
		{
			get
			{
				return EndPosRField;
			}
			set
			{
				EndPosRField = value;
			}
		}

		[Required]
		public SPS EndPosL
		{
			get
			{
				return EndPosLField;
			}
			set
			{
				EndPosLField = value;
			}
		}

		public SPS OilFil
		{
			get
			{
				return OilFilField;
			}
			set
			{
				OilFilField = value;
			}
		}

		/// <summary>
		/// Example: new YLTC("T9", "IED9") gives lnClass "YLTC" and builds TapChg as new
		/// BSC("TapChg", "T9", "IED9"). Each property holds a fresh object after construction.
		/// </summary>
		public YLTC(string lnType, string iedType)
			: base(lnType, iedType)
		{
			base.id = lnType;
			base.lnClass = tLNClassEnum.YLTC.ToString();
			base.iedType = iedType;
			TapChgField = new BSC("TapChg", lnType, iedType);
			EENameField = new DPL("EEName", lnType, iedType);
			EEHealthField = new INS("EEHealth", lnType, iedType);
			OpCntField = new INS("OpCnt", lnType, iedType);
			TapPosField = new ISC("TapPos", lnType, iedType);
			TorqField = new MV("Torq", lnType, iedType);
			MotDrvAField = new MV("MotDrvA", lnType, iedType);
			EndPosRField = new SPS("EndPosR", lnType, iedType);
			EndPosLField = new SPS("EndPosL", lnType, iedType);
			OilFilField = new SPS("OilFil", lnType, iedType);
		}
	}
}
