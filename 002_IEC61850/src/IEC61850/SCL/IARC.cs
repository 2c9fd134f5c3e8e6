/*
 * Builds one logical node with eight data objects: two INC, three ING, two INS and one SPS. Each
 * is created in the constructor under its property name with the node's lnType and iedType.
 */
namespace IEC61850.SCL
{
	public class IARC : CommonLogicalNode
	{
		#region Fields

		private INC NumCntRsField;
		private INC OpCntRsField;
		private ING MaxNumRcdField;
		private ING MemFullField;
		private ING OpModField;
		private INS MemUsedField;
		private INS NumRcdField;
		private SPS MemOvField;

		#endregion

		#region Constructors

		public IARC(string lnType, string iedType)
			: base(lnType, iedType)
		{
			// These three assignments follow the base constructor call, which has already received
			// lnType and iedType.
			id = lnType;
			lnClass = tLNClassEnum.IARC.ToString();
			this.iedType = iedType;
			NumCntRs = new INC("NumCntRs", lnType, iedType);
			OpCntRs = new INC("OpCntRs", lnType, iedType);
			// MaxNumRcd, MemFull and OpMod are all ING but distinct objects, separated only by
			// their name argument.
			MaxNumRcd = new ING("MaxNumRcd", lnType, iedType);
			MemFull = new ING("MemFull", lnType, iedType);
			OpMod = new ING("OpMod", lnType, iedType);
			MemUsed = new INS("MemUsed", lnType, iedType);
			NumRcd = new INS("NumRcd", lnType, iedType);
			MemOv = new SPS("MemOv", lnType, iedType);
		}

		#endregion

		#region Properties

		/// <summary>
		/// Required appears only on NumCntRs, OpCntRs and MemOv; MaxNumRcd, MemFull, OpMod, MemUsed
		/// and NumRcd have none.
		/// </summary>
		[Required]
		public INC NumCntRs
		{
			get { return NumCntRsField; }
			set { NumCntRsField = value; }
		}

		[Required]
		public INC OpCntRs
		{
			get { return OpCntRsField; }
			set { OpCntRsField = value; }
		}

		public ING MaxNumRcd
		{
			get { return MaxNumRcdField; }
			set { MaxNumRcdField = value; }
		}

		public ING MemFull
		{
			get { return MemFullField; }
			set { MemFullField = value; }
		}

		public ING OpMod
		{
			get { return OpModField; }
			set { OpModField = value; }
		}

		public INS MemUsed
		{
			get { return MemUsedField; }
			set { MemUsedField = value; }
		}

		public INS NumRcd
		{
			get { return NumRcdField; }
			set { NumRcdField = value; }
		}

		[Required]
		public SPS MemOv
		{
			get { return MemOvField; }
			set { MemOvField = value; }
		}

		#endregion
	}
}
