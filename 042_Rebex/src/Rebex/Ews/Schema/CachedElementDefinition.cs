/*
 * Looks up an element definition through gwqmp by namespace and name, creating and passing a new
 * one to gwqmp.awksk when none is found, and writes it as an empty XML element.
 */
using System.Xml;
using ojknl;
namespace Rebex.Ews.Schema
{
    internal class CachedElementDefinition : vbfwm
    {
        public static CachedElementDefinition GetOrCreate(string name, string namespaceUri)
        {
            // The key joins namespace and name with a slash, so name "Item" in "urn:x" gives
            // "urn:x/Item".
            CachedElementDefinition definition = gwqmp.iwrve<CachedElementDefinition>(namespaceUri + "/" + name);
            if (definition == null)
            {
                definition = new CachedElementDefinition(name, namespaceUri);
                gwqmp.awksk(definition);
            }
            return definition;
        }
        public CachedElementDefinition(string name, string namespaceUri) : base(name, namespaceUri)
        {
        }
        public void WriteTo(System.Xml.XmlWriter writer, pjilg context)
        {
            if (this.kzayj != null)
            {
                // kzayj is the local name and veqot the namespace; nothing is written between the
                // tags.
                writer.WriteStartElement(sijpv.gksiz(this.veqot), this.kzayj, this.veqot);
            }
            if (this.kzayj != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
