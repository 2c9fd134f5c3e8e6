/*
 * Defines the contract for objects that are built from an XML node and written back through a text
 * writer under their own tag.
 */
using System.Xml;

namespace Setpoint
{
    public delegate object XMLCreateObject(XmlNode node);
    public interface IXMLObject
    {
        object CreateObject( XmlNode node );
        bool OutputObjects( XmlTextWriter writer );
        string XMLTag{  get; }
    }
}
