/*
 * Defines XML elements that have no content: GetOrCreate returns a definition found under a
 * combined name key or registers a new one, and Write emits a start tag closed at once.
 */
using System.Xml;

namespace xdati
{
    internal class EmptyElementDefinition : ldoge
    {
        public static EmptyElementDefinition GetOrCreate(string localName, string namespaceUri)
        {
            // The key joins namespace and local name with a slash, so "urn:a" and "x" give
            // "urn:a/x".
            EmptyElementDefinition definition = tgfxx.hdzld<EmptyElementDefinition>(namespaceUri + "/" + localName);
            if (definition == null)
            {
                definition = new EmptyElementDefinition(localName, namespaceUri);
                tgfxx.jcoza(definition);
            }
            return definition;
        }

        public EmptyElementDefinition(string localName, string namespaceUri)
            : base(localName, namespaceUri)
        {
        }

        public void Write(XmlWriter writer, bdhim context)
        {
            // When psvfi is null, neither tag is written. Otherwise psvfi is the local name, bnije
            // is the namespace, and cgolf.gewhe(bnije) supplies the prefix.
            if (psvfi != null)
            {
                writer.WriteStartElement(cgolf.gewhe(bnije), psvfi, bnije);
            }
            if (psvfi != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
