/*
 * Builds a tree node named GSESettings that keeps the given GSE settings object in its Tag.
 */
using IEC61850.SCL;
namespace ALLAVO.UI
{
    public class GSESettingsServicesNode : GenericNode
    {
        public GSESettingsServicesNode(tGSESettings rc): base()
        {
            if (null == rc)
                return;


            Name = "GSESettings";
            Tag = rc;
        }
    }
}
