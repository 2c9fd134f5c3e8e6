/*
 * Builds one logical node in memory: the constructor fixes its id, class name and IED type, then
 * gives it three fresh SPS data objects named after their properties.
 */
namespace IEC61850.SCL
{
	public class CALH : CommonLogicalNode
	{
		#region Fields

		private SPS AlmLstOvField;
		private SPS GrAlmField;
		private SPS GrWrnField;

		#endregion

		#region Constructors

		public CALH(string lnType, string iedType)
			: base(lnType, iedType)
		{
			id = lnType;
			// Enum ToString returns the member name, so lnClass is the text "CALH".
			lnClass = tLNClassEnum.CALH.ToString();
			this.iedType = iedType;
			AlmLstOv = new SPS("AlmLstOv", lnType, iedType);
			GrAlm = new SPS("GrAlm", lnType, iedType);
			GrWrn = new SPS("GrWrn", lnType, iedType);
		}

		#endregion

		#region Properties

		public SPS AlmLstOv
		{
			get { return AlmLstOvField; }
			set { AlmLstOvField = value; }
		}

		[Required]
		public SPS GrAlm
		{
			get { return GrAlmField; }
			set { GrAlmField = value; }
		}

		public SPS GrWrn
		{
			get { return GrWrnField; }
			set { GrWrnField = value; }
		}

		#endregion
	}
}
