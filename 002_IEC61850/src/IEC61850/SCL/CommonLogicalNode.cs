using System;

namespace IEC61850.SCL
{
	/// <summary>
	/// Base of the logical node type templates (Edition 1 and 2): the LNodeType id, the logical
	/// node class and the IED type. Each data object is a property of the derived class; the
	/// mandatory ones carry [Required].
	/// </summary>
	public class CommonLogicalNode
	{
		public CommonLogicalNode(string lnType, string iedType)
		{
			id = lnType;
			this.iedType = iedType;
		}

		public CommonLogicalNode(string lnType, string iedType, string lnClass)
			: this(lnType, iedType)
		{
			this.lnClass = lnClass;
		}

		public string id { get; set; }

		public string lnClass { get; set; }

		public string iedType { get; set; }
	}

	/// <summary>
	/// Marks a data object (or data attribute) that the logical node class makes mandatory.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class RequiredAttribute : Attribute
	{
	}

	/// <summary>
	/// The logical node classes that the templates name.
	/// </summary>
	public enum tLNClassEnum
	{
		LLN0, LPHD, CALH, CCGR, CILO, CPOW, CSWI, GAPC, GGIO, GSAL, IARC, IHMI, ITCI, ITMI, MDIF,
		PPAM, PSCH, PSDE, PTEF, PTOC, PTOF, PTOV, PTRC, PTTR, PTUC, PTUF, PTUV, PUPF, PVOC, RPSB,
		RREC, RSYN, SARC, SIMG, SIML, SPDC, TCTR, TVTR, XCBR, XSWI, YEFN, YLTC
	}
}
