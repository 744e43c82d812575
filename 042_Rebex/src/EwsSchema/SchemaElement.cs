/*
 * Hands out cached schema element objects and writes each one as an empty XML element in its
 * namespace, using the prefix looked up for that namespace.
 */
namespace EwsSchema
{
    using System.Xml;

    internal class SchemaElement : SchemaNamedItem
    {
        // Methods
        public static SchemaElement GetOrCreate(string p0, string p1)
        {
            // The cache key is p1, a slash, then p0, so p0 "a" with p1 "b" gives "b/a".
            SchemaElement element = SchemaItemCache.Find<SchemaElement>(p1 + "/" + p0);
            if (element == null)
            {
                element = new SchemaElement(p0, p1);
                SchemaItemCache.Add(element);
            }
            return element;
        }

        public SchemaElement(string p0, string p1)
            : base(p0, p1)
        {
        }

        public void WriteElement(XmlWriter p0, WriteContext p1)
        {
            if (this.LocalName != null)
            {
                string text1 = XmlNamespaces.GetPrefix(this.NamespaceUri);
                p0.WriteStartElement(text1, this.LocalName, this.NamespaceUri);
            }
            // The end tag follows the start tag with nothing between them, so the element is
            // always empty; a null LocalName writes nothing.
            if (this.LocalName != null)
            {
                p0.WriteEndElement();
            }
        }
    }
}
