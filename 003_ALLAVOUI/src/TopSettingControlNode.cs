/*
 * Builds a tree node labelled Setting Group Control Block that stores the setting control object
 * in its Tag; null leaves it unnamed.
 */
using IEC61850.SCL;

namespace ALLAVO.UI
{
    public class TopSettingControlNode : GenericNode 
    {
        public TopSettingControlNode(tSettingControl rc): base()
        {
            if ( null == rc)
                return;


            Name = "Setting Group Control Block";
            Tag = rc;
        }
    }   
}
