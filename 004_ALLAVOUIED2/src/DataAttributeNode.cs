/*
 * Wraps SCL data attribute and service-configuration objects as tree nodes, keeping each object in
 * Tag and showing a Name built from it; attribute nodes rebuild that name on every
 * PropertyChanged.
 */
using IEC61850.SCL.ED2;

namespace ALLAVO.UI.ED2
{
    public class DataAttributeNode : GenericNode
    {
        public DataAttributeNode(tDA da)
            : base()
        {
            // Null input leaves Tag unset and attaches no handler, so update_name never runs
            // against a null Tag.
            if (da == null) return;
            Tag = da;
            da.PropertyChanged += (sender, e) =>
                {
                    update_name();
                };
            update_name();
        }

        void update_name()
        {
            tDA da = (tDA)Tag;
            this.Name = da.name + " [" + da.bType + " | " + da.type + " | " + da.fc + "]";
        }
    }

    public class ConfLogServicesNode : GenericNode
    {
        public ConfLogServicesNode(tServiceWithMax rc)
            : base()
        {
            // Null input leaves the node unnamed and untagged.
            if (rc == null) return;

            this.Name = "ConfLogServices";
            this.Tag = rc;
        }
    }

    public class ConfLNServicesNode : GenericNode
    {
        public ConfLNServicesNode(tConfLNs rc)
            : base()
        {
            if (rc == null) return;

            this.Name = "ConfLNs";
            this.Tag = rc;
        }
    }
}
