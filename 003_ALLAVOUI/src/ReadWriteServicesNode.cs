/*
 * Builds a tree node named ReadWrite whose Tag carries the given yes/no service object; null
 * leaves it unset.
 */
using IEC61850.SCL;
namespace ALLAVO.UI
{
    public class ReadWriteServicesNode : GenericNode
    {
        public ReadWriteServicesNode(tServiceYesNo rc): base()
        {
            if (null == rc)
                return;


            Name = "ReadWrite";
            Tag = rc;
        }
    }
}
