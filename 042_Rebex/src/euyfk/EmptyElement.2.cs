/*
 * Writes an XML element with no content, and hands out instances keyed by namespace and name,
 * building and passing a new one to kvgvh.bjxty when the lookup returns null.
 */
using jzisw;
using System.Xml;
namespace euyfk
{
    internal class EmptyElement : cwyeb
    {
        public static EmptyElement GetOrCreate(string name, string namespaceUri)
        {
            // The key joins namespace and name with a slash, so "urn:a" and "b" give "urn:a/b".
            EmptyElement element = kvgvh.ukhpu<EmptyElement>((namespaceUri + "/") + name) ;
            if (element == null)
            {
                element = new EmptyElement(name, namespaceUri);
                kvgvh.bjxty(element) ;
            }
            return element;
        }

        public EmptyElement(string name, string namespaceUri)
            : base(name, namespaceUri)
        {
        }

        public void WriteTo(XmlWriter writer, lybjt context)
        {
            // With ukitg null nothing is written; otherwise the start and end tags come back to
            // back.
            if (this.ukitg != null)
            {
                writer.WriteStartElement(ruksx.veqyu(this.qdpty), this.ukitg, this.qdpty) ;
            }
            if (this.ukitg != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
