/*
 * Writes a bare element with only start and end tags, and keeps one shared writer per namespace
 * and name. When none is registered yet, it creates one and registers it.
 */
using System.Xml;
namespace byizj
{
    internal class EmptyElementWriter : jqsqg
    {
        public static EmptyElementWriter GetOrCreate(string name, string ns)
        {
            // The lookup key joins namespace and name with a slash, so the same name under two
            // namespaces gets two separate instances.
            EmptyElementWriter instance = nloyz.qscxq<EmptyElementWriter>(ns + "/" + name);
            if (instance == null)
            {
                instance = new EmptyElementWriter(name, ns);
                nloyz.tfbhr(instance);
            }
            return instance;
        }
        public EmptyElementWriter(string name, string ns) : base(name, ns)
        {
        }
        public void Write(XmlWriter writer, nvyzw value)
        {
            // Start and end tags depend on the same kwhil test, so they are always written as a
            // pair or not at all.
            if (kwhil != null)
            {
                writer.WriteStartElement(kmlgl.lcngx(csynu), kwhil, csynu);
            }
            if (kwhil != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
