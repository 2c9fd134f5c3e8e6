namespace IEC61850.SCL.ED2
{
	/// <summary>
	/// A data attribute of an Edition 2 data object: its name and functional constraint. The
	/// enumerations and structures scoped to one data object also keep the IED type and their own
	/// type id (the data object's id + name). Visible = false keeps it out of what is offered.
	/// </summary>
	public class DAData
	{
		public DAData(string name, tFCEnum fc)
		{
			this.name = name;
			this.fc = fc;
			Visible = true;
		}

		public DAData(string iedType, string id, string name, tFCEnum fc)
			: this(name, fc)
		{
			this.iedType = iedType;
			type = id + name;
		}

		public string name { get; set; }

		public tFCEnum fc { get; set; }

		public string iedType { get; set; }

		public string type { get; set; }

		public bool Visible { get; set; }
	}

	public class VisString255 : DAData { public VisString255(string name, tFCEnum fc) : base(name, fc) { } }
	public class VisString64 : DAData { public VisString64(string name, tFCEnum fc) : base(name, fc) { } }
	public class VisString65 : DAData { public VisString65(string name, tFCEnum fc) : base(name, fc) { } }
	public class Unicode255 : DAData { public Unicode255(string name, tFCEnum fc) : base(name, fc) { } }
	public class INT8U : DAData { public INT8U(string name, tFCEnum fc) : base(name, fc) { } }
	public class INT16U : DAData { public INT16U(string name, tFCEnum fc) : base(name, fc) { } }
	public class INT32U : DAData { public INT32U(string name, tFCEnum fc) : base(name, fc) { } }
	public class BOOLEAN : DAData { public BOOLEAN(string name, tFCEnum fc) : base(name, fc) { } }
	public class FLOAT32 : DAData { public FLOAT32(string name, tFCEnum fc) : base(name, fc) { } }
	public class Quality : DAData { public Quality(string name, tFCEnum fc) : base(name, fc) { } }
	public class Timestamp : DAData { public Timestamp(string name, tFCEnum fc) : base(name, fc) { } }

	public class stVal : DAData { public stVal(tFCEnum fc) : base("stVal", fc) { } }
	public class subVal : DAData { public subVal(tFCEnum fc) : base("subVal", fc) { } }
	public class angRef : DAData { public angRef(tFCEnum fc) : base("angRef", fc) { } }
	public class hvRef : DAData { public hvRef(tFCEnum fc) : base("hvRef", fc) { } }

	public class ctlModel : DAData { public ctlModel(string iedType, string id, tFCEnum fc) : base(iedType, id, "ctlModel", fc) { } }
	public class sboClass : DAData { public sboClass(string iedType, string id, tFCEnum fc) : base(iedType, id, "sboClass", fc) { } }
	public class origin : DAData { public origin(string iedType, string id, tFCEnum fc) : base(iedType, id, "origin", fc) { } }
	public class PulseConfig : DAData { public PulseConfig(string iedType, string id, tFCEnum fc) : base(iedType, id, "pulseConfig", fc) { } }
	public class SBOw : DAData { public SBOw(string iedType, string id, tFCEnum fc) : base(iedType, id, "SBOw", fc) { } }
	public class Oper : DAData { public Oper(string iedType, string id, tFCEnum fc) : base(iedType, id, "Oper", fc) { } }
	public class Cancel : DAData { public Cancel(string iedType, string id, tFCEnum fc) : base(iedType, id, "Cancel", fc) { } }
	public class units : DAData { public units(string iedType, string id, tFCEnum fc) : base(iedType, id, "units", fc) { } }
}
