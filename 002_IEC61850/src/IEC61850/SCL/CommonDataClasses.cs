namespace IEC61850.SCL
{
	/// <summary>
	/// A data object of a logical node type: its name, its DOType id (type) and its common data
	/// class (cdc). The Edition 2 classes (DPC, DPL, ...) set cdc, id and iedType themselves.
	/// </summary>
	public class DOData
	{
		public DOData(string name, string type)
		{
			this.name = name;
			this.type = type;
		}

		/// <summary>
		/// A data object named name of the logical node type lnType: its DOType is lnType + name.
		/// </summary>
		protected DOData(string name, string lnType, string iedType, string cdc)
			: this(name, lnType + name)
		{
			this.cdc = cdc;
			id = type;
			this.iedType = iedType;
		}

		public string name { get; set; }

		public string type { get; set; }

		public string id { get; set; }

		public string cdc { get; set; }

		public string iedType { get; set; }
	}

	public class ACD : DOData { public ACD(string name, string lnType, string iedType) : base(name, lnType, iedType, "ACD") { } }
	public class ACT : DOData { public ACT(string name, string lnType, string iedType) : base(name, lnType, iedType, "ACT") { } }
	public class APC : DOData { public APC(string name, string lnType, string iedType) : base(name, lnType, iedType, "APC") { } }
	public class ASG : DOData { public ASG(string name, string lnType, string iedType) : base(name, lnType, iedType, "ASG") { } }
	public class BCR : DOData { public BCR(string name, string lnType, string iedType) : base(name, lnType, iedType, "BCR") { } }
	public class BSC : DOData { public BSC(string name, string lnType, string iedType) : base(name, lnType, iedType, "BSC") { } }
	public class CSD : DOData { public CSD(string name, string lnType, string iedType) : base(name, lnType, iedType, "CSD") { } }
	public class CURVE : DOData { public CURVE(string name, string lnType, string iedType) : base(name, lnType, iedType, "CURVE") { } }
	public class DPC : DOData { public DPC(string name, string lnType, string iedType) : base(name, lnType, iedType, "DPC") { } }
	public class DPL : DOData { public DPL(string name, string lnType, string iedType) : base(name, lnType, iedType, "DPL") { } }
	public class INC : DOData { public INC(string name, string lnType, string iedType) : base(name, lnType, iedType, "INC") { } }
	public class ING : DOData { public ING(string name, string lnType, string iedType) : base(name, lnType, iedType, "ING") { } }
	public class INS : DOData { public INS(string name, string lnType, string iedType) : base(name, lnType, iedType, "INS") { } }
	public class ISC : DOData { public ISC(string name, string lnType, string iedType) : base(name, lnType, iedType, "ISC") { } }
	public class MV : DOData { public MV(string name, string lnType, string iedType) : base(name, lnType, iedType, "MV") { } }
	public class SAV : DOData { public SAV(string name, string lnType, string iedType) : base(name, lnType, iedType, "SAV") { } }
	public class SEC : DOData { public SEC(string name, string lnType, string iedType) : base(name, lnType, iedType, "SEC") { } }
	public class SPC : DOData { public SPC(string name, string lnType, string iedType) : base(name, lnType, iedType, "SPC") { } }
	public class SPG : DOData { public SPG(string name, string lnType, string iedType) : base(name, lnType, iedType, "SPG") { } }
	public class SPS : DOData { public SPS(string name, string lnType, string iedType) : base(name, lnType, iedType, "SPS") { } }
	public class WYE : DOData { public WYE(string name, string lnType, string iedType) : base(name, lnType, iedType, "WYE") { } }
}
