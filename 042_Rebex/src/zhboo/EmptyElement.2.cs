/*
 * Returns one shared empty XML element per namespace and local name, creating it when the lookup
 * misses, and writes it as a start tag followed directly by its end tag.
 */
using System.Xml;
namespace zhboo
{
    class EmptyElement : yagnn
    {
        public static EmptyElement GetInstance(string localName, string namespaceUri)
        {
            // The lookup key joins namespace and local name with a slash, so "urn:a" and "item"
            // give "urn:a/item".
            EmptyElement element = dwdvu.soegr<EmptyElement>(namespaceUri + "/" + localName);
            if (element == null)
            {
                // On a miss, the new instance is passed to dwdvu.biury before being returned.
                element = new EmptyElement(localName, namespaceUri);
                dwdvu.biury(element);
            }
            return element;
        }

        public EmptyElement(string localName, string namespaceUri)
           : base(localName, namespaceUri)
        {
        }
        public void Write(XmlWriter writer, mbcte context)
        {
            // When fciaz is null nothing is written; otherwise the matching start and end calls
            // leave no content between them.
            if (fciaz != null)
            {
                writer.WriteStartElement(lxcoo.vjvcg(rjlom), fciaz, rjlom);
            }
            if (fciaz != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
