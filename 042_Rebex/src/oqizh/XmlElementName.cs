/*
 * Looks up an element name by its namespace and local name, or builds a new one and passes it to
 * aozer.znckw when the lookup finds none, and writes that element with no content.
 */
using System.Xml;

namespace oqizh
{
    internal class XmlElementName : lbazv
    {
        public static XmlElementName GetOrCreate(string localName, string namespaceUri)
        {
            // The key is the namespace and local name joined by a slash, so "urn:a" and "b" give
            // "urn:a/b".
            XmlElementName name = aozer.blnce<XmlElementName>(namespaceUri + "/" + localName);
            if (name == null)
            {
                name = new XmlElementName(localName, namespaceUri);
                aozer.znckw(name);
            }
            return name;
        }

        public XmlElementName(string localName, string namespaceUri)
            : base(localName, namespaceUri)
        {
        }

        public void WriteEmpty(XmlWriter writer, yskop context)
        {
            // When xpiur is null nothing is written, and the same test guards the end call so
            // start and end stay paired.
            if (xpiur != null)
            {
                writer.WriteStartElement(wmscn.wdhyh(vfchr), xpiur, vfchr);
            }
            if (xpiur != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
