/*
 * Holds no data objects; the constructor sets id, lnClass "IHMI" and iedType.
 */
namespace IEC61850.SCL
{
	public class IHMI : CommonLogicalNode
	{
		#region Constructors

		public IHMI(string lnType, string iedType)
			: base(lnType, iedType)
		{
			id = lnType;
			lnClass = tLNClassEnum.IHMI.ToString();
			this.iedType = iedType;
		}

		#endregion
	}
}
