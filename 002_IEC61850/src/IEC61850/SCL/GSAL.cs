/*
 * Builds one logical node with two INC and four SEC data objects. Each is created in the
 * constructor with its property name and the node's lnType and iedType.
 */
namespace IEC61850.SCL
{
	public class GSAL : CommonLogicalNode
	{
		#region Fields

		private INC NumCntRsField;
		private INC OpCntRsField;
		private SEC AcsCtlFailField;
		private SEC AuthFailField;
		private SEC InaField;
		private SEC SvcViolField;

		#endregion

		#region Constructors

		public GSAL(string lnType, string iedType)
			: base(lnType, iedType)
		{
			// lnClass comes from the enum member's name, giving "GSAL".
			id = lnType;
			lnClass = tLNClassEnum.GSAL.ToString();
			this.iedType = iedType;
			// For new GSAL("T1", "IED1"), NumCntRs is built as INC("NumCntRs", "T1", "IED1"), and
			// the SEC objects follow the same pattern.
			NumCntRs = new INC("NumCntRs", lnType, iedType);
			OpCntRs = new INC("OpCntRs", lnType, iedType);
			AcsCtlFail = new SEC("AcsCtlFail", lnType, iedType);
			AuthFail = new SEC("AuthFail", lnType, iedType);
			Ina = new SEC("Ina", lnType, iedType);
			SvcViol = new SEC("SvcViol", lnType, iedType);
		}

		#endregion

		#region Properties

		/// <summary>
		/// All six properties in this class carry Required.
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

		[Required]
		public SEC AcsCtlFail
		{
			get { return AcsCtlFailField; }
			set { AcsCtlFailField = value; }
		}

		[Required]
		public SEC AuthFail
		{
			get { return AuthFailField; }
			set { AuthFailField = value; }
		}

		[Required]
		public SEC Ina
		{
			get { return InaField; }
			set { InaField = value; }
		}

		[Required]
		public SEC SvcViol
		{
			get { return SvcViolField; }
			set { SvcViolField = value; }
		}

		#endregion
	}
}
