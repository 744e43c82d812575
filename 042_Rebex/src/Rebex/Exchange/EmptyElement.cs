/*
 * Writes a content-free element, reusing an instance keyed by namespace and name.
 */
using System.Xml;

namespace Rebex.Exchange
{
    // Represents an Exchange element that is written without content.
    internal class EmptyElement : VPR
    {
        public EmptyElement(string name, string ns) : base(name, ns)
        { }

        public static EmptyElement GetOrCreate(string name, string ns)
        {
            // The key joins namespace and name with a slash, so ns "urn:x" and name "Item" give
            // "urn:x/Item".
            EmptyElement element = NA.Z<EmptyElement>(ns + "/" + name);
            if (element == null)
            {
                element = new EmptyElement(name, ns);
                NA.T(element);
            }
            return element;
        }

        public void Write(XmlWriter xml, CTJ context)
        {
            if (this.ElementName != null)
            {
                xml.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }
            // This repeats the start-tag check so every opened element is closed; with nothing
            // written between them, XmlWriter emits a self-closing tag.
            if (this.ElementName != null)
            {
                xml.WriteEndElement();
            }
        }
    }
}
