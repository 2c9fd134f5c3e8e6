/*
 * Groups four integer identifiers into one value. The constructor takes them in the order ied, ap,
 * subnetwork, connectedap, and each property reads or writes only its own backing field.
 */
namespace ALLAVO
{
    /// <summary>
    /// This is a mutable struct, so assigning it or reading it from a list indexer yields a copy.
    /// Setting a property on that copy leaves the stored value unchanged.
    /// </summary>
    public struct IEDConnectedAP
    {
        int i, a, s,c;

        public IEDConnectedAP(int i, int a, int s,int c)
        {
            this.i = i;
            this.a = a;
            this.s = s;
            this.c = c;
        }

        public int ied
        {
            get
            {
                return this.i;
            }
            set
            {
                this.i = value;
            }
        }
        public int ap
        {
            get
            {
                return this.a;
            }
            set
            {
                this.a = value;
            }

        }
        public int subnetwork
        {
            get
            {
                return this.s;
            }
            set
            {
                this.s = value;
            }
        }
        public int connectedap
        {
            get
            {
                return this.c;
            }
            set
            {
                this.c = value;
            }
        }
    }
}
