/*
 * Creates one PPAM logical node as a plain object graph. The constructor hands lnType and iedType
 * to the base, sets the node's own identity members, and builds four data objects, each named
 * after its property. Str and Op carry Required.
 */
namespace IEC61850.SCL
{
    public class PPAM : CommonLogicalNode
    {
        public PPAM(string lnType, string iedType)
            : base(lnType, iedType)
        {
            // This body runs after the base constructor, so these lines replace any value it left
            // in id, lnClass or iedType.
            id = lnType;
            lnClass = tLNClassEnum.PPAM.ToString();
            this.iedType = iedType;

            StrField = new ACD("Str", lnType, iedType);
            OpField = new ACT("Op", lnType, iedType);
            StrValField = new ASG("StrVal", lnType, iedType);
            OpCntRsField = new INC("OpCntRs", lnType, iedType);
        }

        private ACD StrField;
        [Required]
        public ACD Str
        {
            get { return this.StrField; }
            set { this.StrField = value; }
        }

        private ACT OpField;
        [Required]
        public ACT Op
        {
            get { return this.OpField; }
            set { this.OpField = value; }
        }

        private ASG StrValField;
        public ASG StrVal
        {
            get { return this.StrValField; }
            set { this.StrValField = value; }
        }

        private INC OpCntRsField;
        public INC OpCntRs
        {
            get { return this.OpCntRsField; }
            set { this.OpCntRsField = value; }
        }
    }
}
