/*
 * Writes a single-recipient element such as Sender or From, whose only content is one mailbox.
 */
namespace xxeeh {
    using System.Xml;
    using System.Xml.Serialization;
    
    internal class SingleRecipientWriter : sqdeb<jwall> {
        /// <summary>
        /// Not set in the constructor; it is reassigned before every use.
        /// </summary>
        private kazst mailboxWriter;

        public static SingleRecipientWriter GetWriter(string elementName, string xmlNamespace) {
            SingleRecipientWriter writer = zisuh.wrqqn<SingleRecipientWriter>(xmlNamespace + "/" + elementName);
            if (writer == null) {
                writer = new SingleRecipientWriter(elementName, xmlNamespace);
                zisuh.gbcdu(writer);
            }
            return writer;
        }

        public SingleRecipientWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
        }

        public override void mrrhq(XmlWriter writer, jwall value) {
            if (zimpc != null) {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            if (value.uidrs != null) {
                // The check is on the exact runtime type, so a subclass of pzsti or any other type
                // writes no mailbox. In that case, or when uidrs is null, the wrapper, if opened,
                // is closed empty.
                if (value.uidrs.GetType() == typeof(pzsti)) {
                    mailboxWriter = kazst.eexws("Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
                    mailboxWriter.mrrhq(writer, value.uidrs);
                }
            }
            if (zimpc != null) {
                writer.WriteEndElement();
            }
        }
    }
}
