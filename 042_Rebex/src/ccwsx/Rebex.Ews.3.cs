/*
 * Represents an element that is written as an empty XML element; GetOrCreate returns the
 * definition found under its namespace and local name, or creates and registers a new one.
 */
namespace ccwsx {
    internal class EmptyElementDefinition : ugydj {
        public static EmptyElementDefinition GetOrCreate(string localName, string namespaceUri) {
            // The key joins namespace and local name with a slash, so "urn:a" and "Item" give
            // "urn:a/Item".
            EmptyElementDefinition definition = igtto.afuul<EmptyElementDefinition>(namespaceUri + "/" + localName);
            if (definition == null) {
                definition = new EmptyElementDefinition(localName, namespaceUri);
                igtto.fzwoy(definition);
            }
            return definition;
        }
        public EmptyElementDefinition(string localName, string namespaceUri) : base(localName, namespaceUri) {
        }
        public void Write(System.Xml.XmlWriter writer, pjjmq context) {
            // When udodl is null nothing is written; otherwise start and end tags are written back
            // to back, leaving no content.
            if (udodl != null) {
                writer.WriteStartElement(ywwfn.wtylz(azrfd), udodl, azrfd);
            }
            if (udodl != null) {
                writer.WriteEndElement();
            }
        }
    }
}
