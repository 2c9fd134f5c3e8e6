using System.Windows.Forms;
using IEC61850.SCL.ED2;

namespace ALLAVO.UI.ED2
{
    /// <summary>
    /// Class for holding tree nodes that contain tSDO objects
    /// </summary>
    public class SourceDataObjectNode : GenericNode
    {
        public SourceDataObjectNode(tSDO sdo)
        {
            // A null object leaves an empty node; the label is only set when the source data
            // object exists.
            if (sdo == null) return;

            // The label joins name and type, so "Vol" of type "MV" shows as "Vol[MV]".
            Name = sdo.name + "[" + sdo.type + "]";
            Tag = sdo;
        } // SourceDataObjectNode
       
    } // SourceDataObjectNode

} // ALLAVO.UI
