/*
 * Serializes a message to XML in a fixed order: base item fields from the elxgq writer, then
 * sender and recipient lists, receipt flags, conversation data, From, reply-to and receiver
 * entries, and finally approval, voting and reminder data. Each nested part goes to its own
 * writer, fetched at the point of use with the element name it should carry. Optional parts are
 * skipped when they are null or when their flag is false. The writer fields only hold the last
 * writer fetched and are reassigned before each use.
 */
namespace xxeeh {
    using System.Xml;
    using System.Xml.Serialization;
    
    internal class MessageTypeWriter : sqdeb<rashe> {
        /// <summary>
        /// The only writer set in the constructor. It is obtained with a null element name and
        /// receives the message value itself.
        /// </summary>
        private elxgq itemWriter;
        /// <summary>
        /// This field and the four after it are overwritten inside mrrhq before every use; no other
        /// code here reads them.
        /// </summary>
        private SingleRecipientWriter singleRecipientWriter;
        private kazst mailboxWriter;
        private ApprovalRequestDataWriter approvalRequestDataWriter;
        private VotingInformationWriter votingInformationWriter;
        private ReminderMessageDataWriter reminderMessageDataWriter;

        public static MessageTypeWriter GetWriter(string elementName, string xmlNamespace) {
            MessageTypeWriter writer = zisuh.wrqqn<MessageTypeWriter>(xmlNamespace + "/" + elementName);
            if (writer == null) {
                writer = new MessageTypeWriter(elementName, xmlNamespace);
                zisuh.gbcdu(writer);
            }
            return writer;
        }

        public MessageTypeWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            itemWriter = elxgq.ipswf(null, xmlNamespace);
        }

        public override void mrrhq(XmlWriter writer, rashe value) {
            if (zimpc != null) {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            // Base item fields are written first, so they come before every message-specific
            // child.
            itemWriter.mrrhq(writer, value);
            // Sender, From, ReceivedBy and ReceivedRepresenting all go through
            // SingleRecipientWriter and differ only in the element name passed to GetWriter. A
            // null value writes nothing.
            if (value.suzvn != null) {
                singleRecipientWriter = SingleRecipientWriter.GetWriter("Sender", "http://schemas.microsoft.com/exchange/services/2006/types");
                singleRecipientWriter.mrrhq(writer, value.suzvn);
            }
            // Shared by the four recipient-list blocks below; each block reassigns it before
            // looping.
            pzsti[] recipients;
            // A null array writes nothing, but a non-null empty array still writes an empty
            // ToRecipients element. With two entries, the element holds two Mailbox children in
            // array order. The list element uses the literal prefix "t", unlike the computed
            // prefix of the outer wrapper.
            if (value.uqpwj != null) {
                writer.WriteStartElement("t", "ToRecipients", "http://schemas.microsoft.com/exchange/services/2006/types");
                recipients = value.uqpwj;
                for (int i = 0; i < recipients.Length; i++) {
                    // Fetched again on every iteration with the same name and namespace.
                    mailboxWriter = kazst.eexws("Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
                    mailboxWriter.mrrhq(writer, recipients[i]);
                }
                writer.WriteEndElement();
            }
            if (value.vqrbw != null) {
                writer.WriteStartElement("t", "CcRecipients", "http://schemas.microsoft.com/exchange/services/2006/types");
                recipients = value.vqrbw;
                for (int i = 0; i < recipients.Length; i++) {
                    mailboxWriter = kazst.eexws("Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
                    mailboxWriter.mrrhq(writer, recipients[i]);
                }
                writer.WriteEndElement();
            }
            // Bcc follows the same null and empty-array rules as To and Cc.
            if (value.sqipi != null) {
                writer.WriteStartElement("t", "BccRecipients", "http://schemas.microsoft.com/exchange/services/2006/types");
                recipients = value.sqipi;
                for (int i = 0; i < recipients.Length; i++) {
                    mailboxWriter = kazst.eexws("Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
                    mailboxWriter.mrrhq(writer, recipients[i]);
                }
                writer.WriteEndElement();
            }
            // The receipt elements are gated by pexqx and ejghk; the values written come from
            // wtswx and nvpsc.
            if (value.pexqx) {
                ylrii.qazrt(writer, value.wtswx, "IsReadReceiptRequested", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            if (value.ejghk) {
                ylrii.qazrt(writer, value.nvpsc, "IsDeliveryReceiptRequested", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            // ConversationIndex, ConversationTopic, InternetMessageId and References are handed to
            // ylrii on every call, with no flag or null check in this method.
            ylrii.sibyq(writer, value.iakek, "ConversationIndex", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            ylrii.zvqnb(writer, value.arrgu, "ConversationTopic", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            if (value.vdhon != null) {
                singleRecipientWriter = SingleRecipientWriter.GetWriter("From", "http://schemas.microsoft.com/exchange/services/2006/types");
                singleRecipientWriter.mrrhq(writer, value.vdhon);
            }
            ylrii.zvqnb(writer, value.veceu, "InternetMessageId", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            if (value.iwjcu) {
                ylrii.qazrt(writer, value.toebv, "IsRead", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            if (value.xbywr) {
                ylrii.qazrt(writer, value.hqxoq, "IsResponseRequested", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            ylrii.zvqnb(writer, value.gmcpu, "References", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            // ReplyTo repeats the recipient-list pattern and sits between References and
            // ReceivedBy.
            if (value.dnlnj != null) {
                writer.WriteStartElement("t", "ReplyTo", "http://schemas.microsoft.com/exchange/services/2006/types");
                recipients = value.dnlnj;
                for (int i = 0; i < recipients.Length; i++) {
                    mailboxWriter = kazst.eexws("Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
                    mailboxWriter.mrrhq(writer, recipients[i]);
                }
                writer.WriteEndElement();
            }
            if (value.jocrw != null) {
                singleRecipientWriter = SingleRecipientWriter.GetWriter("ReceivedBy", "http://schemas.microsoft.com/exchange/services/2006/types");
                singleRecipientWriter.mrrhq(writer, value.jocrw);
            }
            if (value.tghid != null) {
                singleRecipientWriter = SingleRecipientWriter.GetWriter("ReceivedRepresenting", "http://schemas.microsoft.com/exchange/services/2006/types");
                singleRecipientWriter.mrrhq(writer, value.tghid);
            }
            // The last three blocks hand nested data to dedicated writers, and their order sets
            // the order of ApprovalRequestData, VotingInformation and ReminderMessageData.
            if (value.sltjv != null) {
                approvalRequestDataWriter = ApprovalRequestDataWriter.GetWriter("ApprovalRequestData", "http://schemas.microsoft.com/exchange/services/2006/types");
                approvalRequestDataWriter.mrrhq(writer, value.sltjv);
            }
            if (value.pstcd != null) {
                votingInformationWriter = VotingInformationWriter.GetWriter("VotingInformation", "http://schemas.microsoft.com/exchange/services/2006/types");
                votingInformationWriter.mrrhq(writer, value.pstcd);
            }
            if (value.cwvrn != null) {
                reminderMessageDataWriter = ReminderMessageDataWriter.GetWriter("ReminderMessageData", "http://schemas.microsoft.com/exchange/services/2006/types");
                reminderMessageDataWriter.mrrhq(writer, value.cwvrn);
            }
            if (zimpc != null) {
                writer.WriteEndElement();
            }
        }
    }
}
