using System.Windows.Forms;
using IEC61850.SCL.ED2;

namespace ALLAVO.UI.ED2
{
    /// <summary>
    /// Class for holding tree nodes that contain tServiceYesNo objects
    /// </summary>
    public class GetDataSetValueServicesNode : GenericNode
    {
        public GetDataSetValueServicesNode(tServiceYesNo rc)
        {
            // A null service leaves the node without a name or tag.
            if (rc == null) return;

            // The label is fixed and does not come from the service object.
            Name = "GetDataSetValue";

            Tag = rc;
        } // GetDataSetValueServicesNode

    } // GetDataSetValueServicesNode

} // ALLAVO.UI
