/*
 * Builds one logical node with twelve data objects: one DPL, four INS, one SPC and six SPS. The
 * constructor hands lnType and iedType to the base first. It then sets id, lnClass and iedType and
 * creates each data object under its property name with those same two values. Properties only
 * store and return their backing field.
 */
namespace IEC61850.SCL
{
	public class LPHD : CommonLogicalNode
	{
		#region Fields

		private DPL PhyNamField;
		private INS PhyHealthField;
		private INS NumPwrUpField;
		private INS WrmStrField;
		private INS WacTrgField;
		private SPC RsStatField;
		private SPS OutOvField;
		private SPS ProxyField;
		private SPS InOvField;
		private SPS PwrUpField;
		private SPS PwrDnField;
		private SPS PwrSupAlmField;

		#endregion

		#region Constructors

		public LPHD(string lnType, string iedType)
			: base(lnType, iedType)
		{
			id = lnType;
			lnClass = tLNClassEnum.LPHD.ToString();
			this.iedType = iedType;
			// For new LPHD("T1", "IED1"), PhyNam is DPL("PhyNam", "T1", "IED1") and lnClass is
			// "LPHD".
			PhyNam = new DPL("PhyNam", lnType, iedType);
			// The four INS objects are separate instances that differ only in their name argument.
			PhyHealth = new INS("PhyHealth", lnType, iedType);
			NumPwrUp = new INS("NumPwrUp", lnType, iedType);
			WrmStr = new INS("WrmStr", lnType, iedType);
			WacTrg = new INS("WacTrg", lnType, iedType);
			RsStat = new SPC("RsStat", lnType, iedType);
			// The six SPS objects are likewise separate instances, told apart only by the name
			// argument.
			OutOv = new SPS("OutOv", lnType, iedType);
			Proxy = new SPS("Proxy", lnType, iedType);
			InOv = new SPS("InOv", lnType, iedType);
			PwrUp = new SPS("PwrUp", lnType, iedType);
			PwrDn = new SPS("PwrDn", lnType, iedType);
			PwrSupAlm = new SPS("PwrSupAlm", lnType, iedType);
		}

		#endregion

		#region Properties

		/// <summary>
		/// PhyNam, PhyHealth and Proxy are the three properties carrying Required; the other nine
		/// have none.
		/// </summary>
		[Required]
		public DPL PhyNam
		{
			get { return PhyNamField; }
			set { PhyNamField = value; }
		}

		[Required]
		public INS PhyHealth
		{
			get { return PhyHealthField; }
			set { PhyHealthField = value; }
		}

		public INS NumPwrUp
		{
			get { return NumPwrUpField; }
			set { NumPwrUpField = value; }
		}

		public INS WrmStr
		{
			get { return WrmStrField; }
			set { WrmStrField = value; }
		}

		public INS WacTrg
		{
			get { return WacTrgField; }
			set { WacTrgField = value; }
		}

		public SPC RsStat
		{
			get { return RsStatField; }
			set { RsStatField = value; }
		}

		public SPS OutOv
		{
			get { return OutOvField; }
			set { OutOvField = value; }
		}

		[Required]
		public SPS Proxy
		{
			get { return ProxyField; }
			set { ProxyField = value; }
		}

		public SPS InOv
		{
			get { return InOvField; }
			set { InOvField = value; }
		}

		public SPS PwrUp
		{
			get { return PwrUpField; }
			set { PwrUpField = value; }
		}

		public SPS PwrDn
		{
			get { return PwrDnField; }
			set { PwrDnField = value; }
		}

		public SPS PwrSupAlm
		{
			get { return PwrSupAlmField; }
			set { PwrSupAlmField = value; }
		}

		#endregion
	}
}
