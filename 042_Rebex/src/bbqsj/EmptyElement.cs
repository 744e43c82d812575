/*
 * Writes an XML element with no attributes or content, and hands out instances by looking one up
 * under a namespace-and-name key before creating and registering a new one.
 */
using System.Xml;

namespace bbqsj
{
    internal class EmptyElement : elvgs
    {
        public static EmptyElement GetOrCreate(string name, string ns) {
            // The key joins namespace and name, e.g. "urn:a" and "b" give "urn:a/b".
            EmptyElement element = tvtck.ikdix<EmptyElement>(ns + "/" + name);
            if (element == null) {
                element = new EmptyElement(name, ns);
                tvtck.dptxk(element);
            }
            return element;
        }

        public EmptyElement(string name, string ns) : base(name, ns)
        {
        }

        public void Write(XmlWriter writer, qntpd context) {
            // Both writes test fhhti, so either a complete empty element is written or nothing at
            // all.
            if (fhhti != null) {
                writer.WriteStartElement(fzamb.sspci(sjjgf), fhhti, sjjgf);
            }
            if (fhhti != null) {
                writer.WriteEndElement();
            }
        }
    }
}
