/*
 * Writes an empty XML element and keeps one shared instance per namespace and name. GetOrRegister
 * looks it up by namespace, "/" and name, creating and registering one only when the lookup
 * returns null.
 */
using System.Xml;

namespace anqtx
{
    internal class EmptyXmlElement : bwmvb
    {
        public EmptyXmlElement(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }

        public static EmptyXmlElement GetOrRegister(string elementName, string xmlNamespace)
        {
            // For name "item" in namespace "urn:x", the key is "urn:x/item".
            var element = lwocp.glybm<EmptyXmlElement>(xmlNamespace + "/" + elementName);
            if (element == null)
            {
                element = new EmptyXmlElement(elementName, xmlNamespace);
                lwocp.juknk(element);
            }

            return element;
        }

        public void WriteEmpty(XmlWriter writer, jthaf context)
        {
            // When vxmgv is null, nothing is written.
            if (this.vxmgv != null)
            {
                writer.WriteStartElement(cuaui.pxnjz(wgare), this.vxmgv, wgare);
                writer.WriteEndElement();
            }
        }
    }
}
