/*
 * Represents a schema element shared through a cache keyed by namespace and name, which writes
 * itself as an empty XML element.
 */
namespace Rebex.Ews
{
    internal class MailboxAccessAllowed : SchemaElement
    {
        public static MailboxAccessAllowed GetOrCreate(string name, string ns) {
            // The key joins namespace and name with a slash, so namespace "a" and name "B" look up
            // "a/B".
            MailboxAccessAllowed element = SchemaElementCache.Find<MailboxAccessAllowed>(ns + "/" + name);
            if (element == null) {
                element = new MailboxAccessAllowed(name, ns);
                SchemaElementCache.Add(element);
            }
            return element;
        }
        public MailboxAccessAllowed(string name, string ns) : base(name, ns) {
        }
        public void Write(System.Xml.XmlWriter writer, WriteContext context) {
            // With a null LocalName nothing is written at all; otherwise start and end come back
            // to back, giving an empty element.
            if (LocalName != null) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(Namespace), LocalName, Namespace);
            }
            if (LocalName != null) {
                writer.WriteEndElement();
            }
        }
    }
}
