/*
 * Looks up or creates element names by namespace and local name, and writes each one as an empty
 * XML element.
 */
namespace itdtf
{
    internal class CachedElementName : tldsi
    {
        public CachedElementName(string localName, string namespaceUri) :base(localName, namespaceUri)
        {

        }

        public static CachedElementName GetOrCreate(string localName, string namespaceUri)
        {
            // The key joins the namespace and local name with a slash, so "urn:a" and "b" give
            // "urn:a/b".
            CachedElementName name = gnvcc.cgnhy<CachedElementName>(namespaceUri + "/" + localName);
            if (name == null)
            {
                name = new CachedElementName(localName, namespaceUri);
                gnvcc.iqvmd(name);
            }

            return name;
        }

        public void Write(System.Xml.XmlWriter writer, buscu context)
        {
            // If qcfta is null, nothing is written; otherwise a start and end tag are written back
            // to back, giving an element with no content.
            if (qcfta != null)
            {
                writer.WriteStartElement(fjlfw.finjv(ugtlo), qcfta, ugtlo);
            }

            if (qcfta != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
