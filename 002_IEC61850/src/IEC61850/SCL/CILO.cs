/*
 * Builds one logical node holding two SPS data objects, EnaCls and EnaOpn. The constructor names
 * each after its property and passes on the node's lnType and iedType.
 */
namespace IEC61850.SCL
{
	public class CILO : CommonLogicalNode
	{
		#region Fields

		private SPS EnaClsField;
		private SPS EnaOpnField;

		#endregion

		#region Constructors

		public CILO(string lnType, string iedType)
			: base(lnType, iedType)
		{
			id = lnType;
			lnClass = tLNClassEnum.CILO.ToString();
			this.iedType = iedType;
			EnaCls = new SPS("EnaCls", lnType, iedType);
			EnaOpn = new SPS("EnaOpn", lnType, iedType);
		}

		#endregion

		#region Properties

		/// <summary>
		/// Both properties in this class carry Required.
		/// </summary>
		[Required]
		public SPS EnaCls
		{
			get { return EnaClsField; }
			set { EnaClsField = value; }
		}

		[Required]
		public SPS EnaOpn
		{
			get { return EnaOpnField; }
			set { EnaOpnField = value; }
		}

		#endregion
	}
}
