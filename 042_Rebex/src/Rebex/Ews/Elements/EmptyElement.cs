/*
 * Writes an XML element with no content, reusing instances from a shared cache keyed by namespace
 * and name.
 */
namespace Rebex.Ews.Elements {
    internal class EmptyElement : EwsElement {
        public static EmptyElement GetOrCreate(string name, string ns) {
            // The cache key joins namespace and name, so namespace "n" with name "x" looks up
            // "n/x".
            EmptyElement element = ElementCache.Find<EmptyElement>(ns + "/" + name);
            if (element == null) {
                element = new EmptyElement(name, ns);
                ElementCache.Register(element);
            }
            return element;
        }

        public EmptyElement(string name, string ns) : base(name, ns) {
        }

        public void WriteTo(System.Xml.XmlWriter writer, WriteContext context) {
            // A null name writes nothing; otherwise the start and end tags follow directly.
            if (Name != null) {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(Namespace), Name, Namespace);
            }

            if (Name != null) {
                writer.WriteEndElement();
            }
        }
    }
}
