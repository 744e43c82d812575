/*
 * Looks up an element name in NameCache under the key namespace + "/" + name and adds a new one
 * when none is found; Write emits it as an empty XML element.
 */
namespace Ews.Schema {
    internal class ElementName : QualifiedName {
        public static ElementName GetOrCreate(string name, string ns) {
            // For example, name "Item" in namespace "urn:x" gives the key "urn:x/Item".
            ElementName elementName = NameCache.Find<ElementName>(ns + "/" + name);
            if (elementName == null) {
                elementName = new ElementName(name, ns);
                NameCache.Add(elementName);
            }
            return elementName;
        }
        public ElementName(string name, string ns) : base(name, ns) {
        }
        public void Write(System.Xml.XmlWriter writer, SerializationContext context) {
            // A null Name writes nothing at all, since the end-element step is skipped the same
            // way.
            if (Name != null) {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(Namespace), Name, Namespace);
            }
            if (Name != null) {
                writer.WriteEndElement();
            }
        }
    }
}
