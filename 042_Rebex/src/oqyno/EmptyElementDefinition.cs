/*
 * Writes an XML element that has no content. GetOrCreate looks up a definition through tnjzi.vnqzg
 * using a namespace-plus-name key, and on a miss builds one and passes it to tnjzi.uuzih. Write
 * emits matching start and end tags with nothing between them.
 */
using oqyno;
using wdhna;
using Rebex;
using Rebex.Net;
using System.Xml;
namespace oqyno
{
    internal class EmptyElementDefinition : smxpq
    {
        public static EmptyElementDefinition GetOrCreate(string localName, string namespaceUri)
        {
            // Example: namespace "urn:x" and name "a" give the key "urn:x/a".
            EmptyElementDefinition definition = tnjzi.vnqzg<EmptyElementDefinition>(namespaceUri + "/" + localName);
            if (definition == null)
            {
                definition = new EmptyElementDefinition(localName, namespaceUri);
                tnjzi.uuzih(definition);
            }
            return definition;
        }
        public EmptyElementDefinition(string localName, string namespaceUri) :
        base(localName, namespaceUri)
        {
        }
        public void Write(System.Xml.XmlWriter writer, vcdzp context)
        {
            // When nbbro is null, nothing at all is written.
            if (nbbro != null)
            {
                writer.WriteStartElement(xelzc.nbafb(dtokx), nbbro, dtokx);
            }
            if (nbbro != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
