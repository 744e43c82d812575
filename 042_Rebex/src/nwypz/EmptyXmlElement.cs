/*
 * Writes an element with no content, keeping one shared instance per namespace and local name
 * pair.
 */
using System.Xml;

namespace nwypz
{
    internal class EmptyXmlElement : zdwdo
    {
        public static EmptyXmlElement GetOrCreate(string localName, string xmlNamespace)
        {
            // The lookup key joins the two names with a slash, so namespace "urn:a" and name "x"
            // give "urn:a/x".
            EmptyXmlElement namedObject = vwzkz.qdzqv<EmptyXmlElement>(xmlNamespace + "/" + localName);
            if (namedObject == null)
            {
                namedObject = new EmptyXmlElement(localName, xmlNamespace);
                // Registering the new instance lets later calls with the same pair reuse it.
                vwzkz.urgsh(namedObject);
            }
            return namedObject;
        }

        public EmptyXmlElement(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }

        public void Write(XmlWriter writer, bqrad context)
        {
            // When qzqqz is null nothing is written; otherwise the start and end tags are written
            // back to back, so the element is empty.
            if (qzqqz != null)
            {
                writer.WriteStartElement(rpuop.jbsxd(iljar), qzqqz, iljar);
            }
            if (qzqqz != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
