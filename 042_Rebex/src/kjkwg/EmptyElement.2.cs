/*
 * Writes an element with no content to an XmlWriter, with instances reused through a lookup keyed
 * by namespace and name.
 */
using System.Xml;

namespace kjkwg
{
    internal class EmptyElement : yorbm
    {
        public static EmptyElement GetOrCreate(string name, string namespaceUri)
        {
            // The key joins namespace and name with a slash: "urn:a" and "b" give "urn:a/b".
            EmptyElement element = udcke.koauq<EmptyElement>(namespaceUri + "/" + name);
            if (element == null)
            {
                element = new EmptyElement(name, namespaceUri);
                // Registering the new instance lets later calls with the same pair get it back.
                udcke.decpr(element);
            }
            return element;
        }

        public EmptyElement(string name, string namespaceUri)
          : base(name, namespaceUri) { }

        public void Write(XmlWriter writer, hoapb context)
        {
            // When widaa is null, neither call runs and nothing is written.
            if (widaa != null)
            {
                writer.WriteStartElement(cswcw.mswso(raeox), widaa, raeox);
            }
            if (widaa != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
