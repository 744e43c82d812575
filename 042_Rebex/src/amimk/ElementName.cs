/*
 * Provides element names cached under a namespace-and-local-name key, and writes one as an empty
 * XML element.
 */
using nlwyp;

namespace amimk
{
    internal class ElementName : qkxqu
    {
        public static ElementName GetOrCreate(string localName, string namespaceUri)
        {
            // The key joins namespace and local name with a slash, so "urn:x" and "item" give
            // "urn:x/item".
            ElementName name = upsae.wcejb<ElementName>(namespaceUri + "/" + localName);
            if (name == null)
            {
                name = new ElementName(localName, namespaceUri);
                upsae.rlibw(name);
            }
            return name;
        }

        // Constructors
        public ElementName(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }

        public void WriteEmptyElement(System.Xml.XmlWriter writer, cmfxp context)
        {
            if (jdalw != null)
            {
                // Start and end are written with no content between them, giving an empty element;
                // nothing is written when jdalw is null.
                writer.WriteStartElement(diowx.ukkyy(aitsw), jdalw, aitsw);
            }
            if (jdalw != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
