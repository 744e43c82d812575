/*
 * Gets an element name by namespace and local name, creating one when the lookup finds nothing,
 * and writes it as an empty XML element.
 */
#pragma warning disable 0436, 1591

using System.Xml;
namespace hsppt
{
    internal class XmlElementName : itdzm
    { 
        public static XmlElementName GetOrCreate(string name, string namespaceUri)
        {
            // The lookup key joins namespace and name with a slash, e.g. "urn:x" and "Item" give
            // "urn:x/Item".
            XmlElementName r = cfhqc.xrmwu<XmlElementName>(namespaceUri + "/" + name);
            if (r == null)
            {
                r = new XmlElementName(name, namespaceUri);
                cfhqc.ajxea(r);
            }
            return r;
        }

        public XmlElementName(string name, string namespaceUri) : base(name, namespaceUri)
        {
        }

        public void WriteTo(System.Xml.XmlWriter writer, vuclk context)
        {
            // When nmhzu is null nothing is written; otherwise the start and end calls produce an
            // empty element.
            if (nmhzu != null)
            {
                writer.WriteStartElement(ddaea.syxrb(wtppd), nmhzu, wtppd);
            }
            if (nmhzu != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
