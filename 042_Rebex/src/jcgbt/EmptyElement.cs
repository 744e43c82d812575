/*
 * Keeps one shared EmptyElement per namespace and name, and writes it as an XML element with no
 * content, or writes nothing when qrzii is null.
 */
using System.Xml;

namespace jcgbt
{
    internal class EmptyElement : seqty
    {
        public static EmptyElement GetOrCreate(string name, string ns)
        {
            // The lookup key joins namespace and name with a slash, e.g. ns "urn:a" and name "b"
            // give "urn:a/b".
            EmptyElement element = zbsjj.xnltw<EmptyElement>(ns + "/" + name);
            if (element == null)
            {
                element = new EmptyElement(name, ns);
                zbsjj.fbptp(element);
            }
            return element;
        }
        public EmptyElement(string name, string ns)
            : base(name, ns)
        {

        }
        public void Write(System.Xml.XmlWriter writer, iqxsw context)
        {
            if (qrzii != null)
            {
                // The local name is qrzii, and the prefix is derived from xpwoc.
                writer.WriteStartElement(bldbr.viill(xpwoc), qrzii, xpwoc);
            }
            // This checks the same condition as above, so an end tag is written only when a start
            // tag was.
            if (qrzii != null)
            {
                writer.WriteEndElement();
            }
        }   
    }
}
