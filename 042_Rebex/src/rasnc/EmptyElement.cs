/*
 * Writes an XML element with no content, keeping one instance per namespace and name pair through
 * a lookup keyed as ns/name.
 */
using System.Xml;
namespace rasnc
{
    internal class EmptyElement : xmckb
    {
        public static EmptyElement GetOrCreate(string name, string ns)
        {
            // The key is the namespace, a slash, then the name: ns "x" with name "a" gives "x/a".
            EmptyElement element = ciatp.rnkkh<EmptyElement>(ns + "/" + name);
            if (element == null)
            {
                element = new EmptyElement(name, ns);
                ciatp.tfkpi(element);
            }
            return element;
        }
        public EmptyElement(string name, string ns) : base(name, ns)
        {
        }
        public void Write(XmlWriter writer, yiofa context)
        {
            // When kplmf is null, neither the start nor the end tag is written, so nothing is
            // written at all.
            if (kplmf != null)
            {
                writer.WriteStartElement(illbb.iaqrm(emarv), kplmf, emarv);
            }

            if (kplmf != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
