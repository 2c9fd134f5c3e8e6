/*
 * Builds one logical node with five data objects: two ACT, one ING and two SPS. Each is created in
 * the constructor with its property name and the node's lnType and iedType.
 */
namespace IEC61850.SCL
{
	public class CPOW : CommonLogicalNode
	{
		#region Fields

		private ACT OpClsField;
		private ACT OpOpnField;
		private ING MaxDlTmmsField;
		private SPS StrPOWField;
		private SPS TmExcField;

		#endregion

		#region Constructors

		public CPOW(string lnType, string iedType)
			: base(lnType, iedType)
		{
			// These run after the base constructor has taken the same two arguments; lnClass comes
			// out as "CPOW" whatever lnType is.
			id = lnType;
			lnClass = tLNClassEnum.CPOW.ToString();
			this.iedType = iedType;
			OpCls = new ACT("OpCls", lnType, iedType);
			OpOpn = new ACT("OpOpn", lnType, iedType);
			MaxDlTmms = new ING("MaxDlTmms", lnType, iedType);
			StrPOW = new SPS("StrPOW", lnType, iedType);
			TmExc = new SPS("TmExc", lnType, iedType);
		}

		#endregion

		#region Properties

		public ACT OpCls
		{
			get { return OpClsField; }
			set { OpClsField = value; }
		}

		public ACT OpOpn
		{
			get { return OpOpnField; }
			set { OpOpnField = value; }
		}

		public ING MaxDlTmms
		{
			get { return MaxDlTmmsField; }
			set { MaxDlTmmsField = value; }
		}

		public SPS StrPOW
		{
			get { return StrPOWField; }
			set { StrPOWField = value; }
		}

		/// <summary>
		/// TmExc is the only one of the five properties carrying Required.
		/// </summary>
		[Required]
		public SPS TmExc
		{
			get { return TmExcField; }
			set { TmExcField = value; }
		}

		#endregion
	}
}
