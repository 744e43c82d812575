/*
 * Looks up a definition by namespace and name in a shared registry, creating and registering one
 * when none is found, and writes it as an XML element with nothing between its start and end tags.
 */
using kaqhq;
using smoos;
using System.Xml;
namespace kjxap
{
    internal class EmptyElementDefinition : hpfhg
    {
        public static EmptyElementDefinition GetOrCreate(string name, string namespaceUri)
        {
            // The key joins namespace and name with a slash, so "urn:a" and "b" give "urn:a/b".
            EmptyElementDefinition definition = gvcrn.widmi<EmptyElementDefinition>(namespaceUri + "/" + name);
            if (definition == null)
            {
                definition = new EmptyElementDefinition(name, namespaceUri);
                gvcrn.ebonl(definition);
            }
            return definition;
        }
        public EmptyElementDefinition(string name, string namespaceUri) : base(name, namespaceUri)
        {
        }
        public void Write(XmlWriter writer, knhwz context)
        {
            // Nothing is written when oixsj is null; otherwise oixsj is the local name and neddg
            // the namespace, with the prefix taken from tzlyy.otfnv.
            if (oixsj != null)
            {
                writer.WriteStartElement(tzlyy.otfnv(neddg), oixsj, neddg);
            }
            if (oixsj != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
