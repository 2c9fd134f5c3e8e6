/*
 * Builds a tree node named Header that holds the SCL header in its Tag; null leaves both unset.
 */
using IEC61850.SCL;

namespace ALLAVO.UI
{
    public class HeaderNode : GenericNode
    {
        public HeaderNode(tHeader c)
            : base()
        {
            if (null == c)
                return;   

            Name = "Header";
            Tag = c;
        }
    }
}
