/*
 * Builds one logical node with four data objects: one INS, two SPC and one SPS. Each is created in
 * the constructor with its property name and the node's lnType and iedType.
 */
namespace IEC61850.SCL
{
	public class LLN0 : CommonLogicalNode
	{
		#region Fields

		private INS OpTmhField;
		private SPC DiagField;
		private SPC LEDRsField;
		private SPS LocField;

		#endregion

		#region Constructors

		public LLN0(string lnType, string iedType)
			: base(lnType, iedType)
		{
			id = lnType;
			// lnClass becomes "LLN0"; none of the four properties carries Required.
			lnClass = tLNClassEnum.LLN0.ToString();
			this.iedType = iedType;
			OpTmh = new INS("OpTmh", lnType, iedType);
			Diag = new SPC("Diag", lnType, iedType);
			LEDRs = new SPC("LEDRs", lnType, iedType);
			Loc = new SPS("Loc", lnType, iedType);
		}

		#endregion

		#region Properties

		public INS OpTmh
		{
			get { return OpTmhField; }
			set { OpTmhField = value; }
		}

		public SPC Diag
		{
			get { return DiagField; }
			set { DiagField = value; }
		}

		public SPC LEDRs
		{
			get { return LEDRsField; }
			set { LEDRsField = value; }
		}

		public SPS Loc
		{
			get { return LocField; }
			set { LocField = value; }
		}

		#endregion
	}
}
