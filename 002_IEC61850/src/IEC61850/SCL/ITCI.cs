/*
 * Holds no data objects; the constructor sets id, lnClass "ITCI" and iedType.
 */
namespace IEC61850.SCL
{
	public class ITCI : CommonLogicalNode
	{
		#region Constructors

		public ITCI(string lnType, string iedType)
			: base(lnType, iedType)
		{
			id = lnType;
			lnClass = tLNClassEnum.ITCI.ToString();
			this.iedType = iedType;
		}

		#endregion
	}
}
