/*
 * Reuses mailbox objects from a cache, keyed by source and recipient, and writes a mailbox to XML
 * as a single empty element.
 */
namespace Rebex.Ews
{
    internal class EwsMailbox : EwsMailboxBase
    {
        public static EwsMailbox GetOrCreate(string recipientSpec, string movedFrom) {
            // The key joins the two strings with a slash, so "a" and "b" give "a/b"; a null
            // movedFrom concatenates as empty, giving "/b".
            EwsMailbox mailbox = MailboxCache.QueryMailboxById<EwsMailbox>(movedFrom + "/" + recipientSpec);
            if (mailbox == null) {
                mailbox = new EwsMailbox(recipientSpec, movedFrom);
                MailboxCache.RegisterMailbox(mailbox);
            }
            return mailbox;
        }

        public EwsMailbox(string value, string movedFrom) : base(value, movedFrom) { }

        public void WriteTo(System.Xml.XmlWriter writer, EwsElementType expectedType) {
            // Nothing is written between start and end, so the element is empty; a null
            // ElementName writes nothing.
            if (ElementName != null) {
                writer.WriteStartElement(XmlPrefixes.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }
}
