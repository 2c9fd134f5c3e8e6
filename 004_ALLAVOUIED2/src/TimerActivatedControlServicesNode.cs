using System.Windows.Forms;
using IEC61850.SCL.ED2;

namespace ALLAVO.UI.ED2
{
    /// <summary>
    /// Class for holding tree nodes that contain tServiceYesNo objects
    /// </summary>
    public class TimerActivatedControlServicesNode : GenericNode
    {
        public TimerActivatedControlServicesNode(tServiceYesNo rc)
        {
            // A null service leaves the node with no name or tag, so code reading Tag must allow
            // for null.
            if (rc == null) return;

            Name = "TimerActivatedControl";

            Tag = rc;
        } // TimerActivatedControlServicesNode

    } // TimerActivatedControlServicesNode

} // ALLAVO.UI
