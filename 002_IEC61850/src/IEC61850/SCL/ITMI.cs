/*
 * Holds no data objects; the constructor sets id, lnClass "ITMI" and iedType.
 */
namespace IEC61850.SCL
{
	public class ITMI : CommonLogicalNode
	{
		#region Constructors

		public ITMI(string lnType, string iedType)
			: base(lnType, iedType)
		{
			id = lnType;
			lnClass = tLNClassEnum.ITMI.ToString();
			this.iedType = iedType;
		}

		#endregion
	}
}
