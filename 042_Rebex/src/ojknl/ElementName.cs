/*
 * Keeps one registered ElementName per namespace and local name, creating and registering it on
 * first request, and writes a name as an element with no content.
 */
using System.Xml;

namespace ojknl
{
    internal class ElementName : vbfwm
    {
        public static ElementName GetOrCreate(string localName, string namespaceUri)
        {
            // The lookup key joins namespace and local name with a slash, so "urn:a" and "b" give
            // "urn:a/b".
            var name = gwqmp.iwrve<ElementName>(namespaceUri + "/" + localName);
            if (name == null)
            {
                name = new ElementName(localName, namespaceUri);
                gwqmp.awksk(name);
            }
            return name;
        }

        public ElementName(string localName, string namespaceUri)
            : base(localName, namespaceUri)
        {
        }
        public void WriteEmptyElement(XmlWriter writer, oeyap context)
        {
            // A null kzayj writes nothing; the end call uses the same check, so start and end stay
            // paired.
            if (kzayj != null)
            {
                writer.WriteStartElement(sijpv.gksiz(veqot), kzayj, veqot);
            }
            if (kzayj != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
