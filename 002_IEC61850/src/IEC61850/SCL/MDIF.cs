/*
 * Builds one logical node with three SAV data objects and one WYE. Each is created in the
 * constructor under its property name with the node's lnType and iedType.
 */
namespace IEC61850.SCL
{
	public class MDIF : CommonLogicalNode
	{
		#region Fields

		private SAV Amp1Field;
		private SAV Amp2Field;
		private SAV Amp3Field;
		private WYE OpARemField;

		#endregion

		#region Constructors

		public MDIF(string lnType, string iedType)
			: base(lnType, iedType)
		{
			id = lnType;
			lnClass = tLNClassEnum.MDIF.ToString();
			this.iedType = iedType;
			// Amp1, Amp2 and Amp3 share a type and differ only in the name passed in; no property
			// here carries Required.
			Amp1 = new SAV("Amp1", lnType, iedType);
			Amp2 = new SAV("Amp2", lnType, iedType);
			Amp3 = new SAV("Amp3", lnType, iedType);
			OpARem = new WYE("OpARem", lnType, iedType);
		}

		#endregion

		#region Properties

		public SAV Amp1
		{
			get { return Amp1Field; }
			set { Amp1Field = value; }
		}

		public SAV Amp2
		{
			get { return Amp2Field; }
			set { Amp2Field = value; }
		}

		public SAV Amp3
		{
			get { return Amp3Field; }
			set { Amp3Field = value; }
		}

		public WYE OpARem
		{
			get { return OpARemField; }
			set { OpARemField = value; }
		}

		#endregion
	}
}
