/*
 * Returns one shared ElementName per namespace and local name pair, and writes an element with no
 * content to an XmlWriter.
 */
using System.Xml;

namespace jcgbt
{
    class ElementName : seqty
    {
        public static ElementName Get(string localName, string namespaceUri)
        {
            // The lookup key joins namespace and local name with a slash, so "urn:a" and "b" give
            // "urn:a/b".
            ElementName name = zbsjj.xnltw<ElementName>(namespaceUri + "/" + localName);
            if (name == null)
            {
                name = new ElementName(localName, namespaceUri);
                zbsjj.fbptp(name);
            }
            return name;
        }

        public ElementName(string localName, string namespaceUri) : base(localName, namespaceUri) { }

        public void WriteEmpty(XmlWriter writer, tdhoy context)
        {
            if (qrzii != null)
            {
                // Both tags need a non-null qrzii, so a null qrzii writes nothing.
                writer.WriteStartElement(bldbr.viill(xpwoc), qrzii, xpwoc);
            }
            if (qrzii != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
