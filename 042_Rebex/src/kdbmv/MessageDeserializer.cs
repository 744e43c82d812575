/*
 * Fills a pwndo from a message element by dispatching on each child's local name. Plain text
 * becomes strings, and booleans set a value plus a companion flag. ConversationIndex is decoded
 * from base64. Single-recipient elements go to a SingleRecipientDeserializer obtained for that
 * element name, and recipient lists are collected from their Mailbox children. Nested approval,
 * voting and reminder data go to their own deserializers. Any name that is not matched is handed,
 * with the same reader and target, to the pddrg built in the constructor, so one pwndo receives
 * fields from both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace kdbmv
{
    internal class MessageDeserializer : wmkpm<pwndo>
    {
        /// <summary>
        /// Built once in the constructor from pddrg.givjp(null) and reused for every element name
        /// the switch does not match.
        /// </summary>
        private pddrg itemDeserializer;
        /// <summary>
        /// This field and the four below it are reassigned from their GetInstance or factory call
        /// each time their element appears, so each holds only whichever sub-deserializer was used
        /// last. This field is shared by Sender, From, ReceivedBy and ReceivedRepresenting, each
        /// requested under its own element name.
        /// </summary>
        private SingleRecipientDeserializer singleRecipientDeserializer;
        private lpvij mailboxDeserializer;
        private ApprovalRequestDataDeserializer approvalRequestDataDeserializer;
        private VotingInformationDeserializer votingInformationDeserializer;
        private hraao reminderMessageDataDeserializer;

        /// <summary>
        /// Returns the instance pzgoh finds for elementName. When pzgoh returns null, a new one is
        /// constructed and passed to dzxae before it is returned.
        /// </summary>
        public static MessageDeserializer GetInstance(string elementName)
        {
            MessageDeserializer instance = kyvmi.pzgoh<MessageDeserializer>(elementName);
            if (instance == null)
            {
                instance = new MessageDeserializer(elementName);
                kyvmi.dzxae(instance);
            }
            return instance;
        }

        public MessageDeserializer(string elementName) : base(elementName)
        {
            // Obtained with a null element name. This instance only receives the calls delegated
            // from the default case of acrsd.
            this.itemDeserializer = pddrg.givjp(null);
        }

        public override void acrsd(XmlReader reader, pwndo target)
        {
            // jxunj decides whether yvdwq advances once before the first node is examined.
            bool ownRead = this.jxunj(reader);
            if (ownRead)
            {
                this.yvdwq(reader);
            }
            do
            {
                // Only element and attribute nodes are dispatched. Text, whitespace and end tags
                // fall through to the advance step at the bottom of the loop.
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    string localName = reader.LocalName;
                    switch (localName)
                    {
                        case "Sender":
                        {
                            // The shared field is pointed at the instance for "Sender". weocm
                            // reads the Sender subtree into the value stored in rthtc, and fwmup
                            // is then called on the outer reader with the same name.
                            this.singleRecipientDeserializer = SingleRecipientDeserializer.GetInstance("Sender");
                            target.rthtc = this.singleRecipientDeserializer.weocm(reader.ReadSubtree());
                            this.fwmup(reader, "Sender");
                            break;
                        }
                        case "ToRecipients":
                        {
                            // The list is read from a subtree of the current element, and biwiw
                            // drives the loop over it. Every Mailbox child is parsed from its own
                            // nested subtree into a bzdec, and yvdwq advances the subtree reader
                            // after each node, whether it matched or not.
                            XmlReader xmlReader = reader.ReadSubtree();
                            List<bzdec> list = new List<bzdec>();
                            while (this.biwiw(xmlReader))
                            {
                                if (reader.NodeType == XmlNodeType.Element && xmlReader.LocalName == "Mailbox")
                                {
                                    this.mailboxDeserializer = lpvij.wavix("Mailbox");
                                    list.Add(this.mailboxDeserializer.weocm(xmlReader.ReadSubtree()));
                                    this.fwmup(reader, "Mailbox");
                                }
                                this.yvdwq(xmlReader);
                            }
                            // With no Mailbox children the result is an empty array, not null, so
                            // tzpvf is replaced whenever ToRecipients appears.
                            target.tzpvf = list.ToArray();
                            break;
                        }
                        case "CcRecipients":
                        {
                            // CcRecipients, BccRecipients and ReplyTo repeat the ToRecipients loop
                            // and differ only in the target field: zntsq, djymz and hxlab.
                            XmlReader xmlReader = reader.ReadSubtree();
                            List<bzdec> list = new List<bzdec>();
                            while (this.biwiw(xmlReader))
                            {
                                if (reader.NodeType == XmlNodeType.Element && xmlReader.LocalName == "Mailbox")
                                {
                                    this.mailboxDeserializer = lpvij.wavix("Mailbox");
                                    list.Add(this.mailboxDeserializer.weocm(xmlReader.ReadSubtree()));
                                    this.fwmup(reader, "Mailbox");
                                }
                                this.yvdwq(xmlReader);
                            }
                            target.zntsq = list.ToArray();
                            break;
                        }
                        case "BccRecipients":
                        {
                            XmlReader xmlReader = reader.ReadSubtree();
                            List<bzdec> list = new List<bzdec>();
                            while (this.biwiw(xmlReader))
                            {
                                if (reader.NodeType == XmlNodeType.Element && xmlReader.LocalName == "Mailbox")
                                {
                                    this.mailboxDeserializer = lpvij.wavix("Mailbox");
                                    list.Add(this.mailboxDeserializer.weocm(xmlReader.ReadSubtree()));
                                    this.fwmup(reader, "Mailbox");
                                }
                                this.yvdwq(xmlReader);
                            }
                            target.djymz = list.ToArray();
                            break;
                        }
                        case "IsReadReceiptRequested":
                        {
                            // An empty IsReadReceiptRequested leaves both gbmtj and its flag xscss
                            // untouched. The same pattern holds for the other boolean elements and
                            // their flags ymjzo, juqug and icfdk.
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                // Only "true" or "false" in any letter case is accepted. Other
                                // text throws FormatException, and the flag on the next line is
                                // then not set.
                                target.gbmtj = Convert.ToBoolean(value);
                                target.xscss = true;
                            }
                            break;
                        }
                        case "IsDeliveryReceiptRequested":
                        {
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                target.ptajb = Convert.ToBoolean(value);
                                target.ymjzo = true;
                            }
                            break;
                        }
                        case "ConversationIndex":
                        {
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                // ConversationIndex is stored as raw bytes, with every four base64
                                // characters yielding three bytes. For example, a 44-character
                                // value with one padding character gives 32 bytes. Malformed text
                                // throws FormatException.
                                target.bqpzo = Convert.FromBase64String(value);
                            }
                            break;
                        }
                        case "ConversationTopic":
                        {
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                // ConversationTopic, InternetMessageId and References have no
                                // companion flag: a non-empty element overwrites the field with
                                // its text.
                                target.vgmsm = value;
                            }
                            break;
                        }
                        case "From":
                        {
                            // From reuses the shared field but asks GetInstance for the "From"
                            // name, and the result is stored in fltyv.
                            this.singleRecipientDeserializer = SingleRecipientDeserializer.GetInstance("From");
                            target.fltyv = this.singleRecipientDeserializer.weocm(reader.ReadSubtree());
                            this.fwmup(reader, "From");
                            break;
                        }
                        case "InternetMessageId":
                        {
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                target.sxmef = value;
                            }
                            break;
                        }
                        case "IsRead":
                        {
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                target.ykzpj = Convert.ToBoolean(value);
                                target.juqug = true;
                            }
                            break;
                        }
                        case "IsResponseRequested":
                        {
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                target.vhhvu = Convert.ToBoolean(value);
                                target.icfdk = true;
                            }
                            break;
                        }
                        case "References":
                        {
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                target.nnvpi = value;
                            }
                            break;
                        }
                        case "ReplyTo":
                        {
                            XmlReader xmlReader = reader.ReadSubtree();
                            List<bzdec> list = new List<bzdec>();
                            while (this.biwiw(xmlReader))
                            {
                                if (reader.NodeType == XmlNodeType.Element && xmlReader.LocalName == "Mailbox")
                                {
                                    this.mailboxDeserializer = lpvij.wavix("Mailbox");
                                    list.Add(this.mailboxDeserializer.weocm(xmlReader.ReadSubtree()));
                                    this.fwmup(reader, "Mailbox");
                                }
                                this.yvdwq(xmlReader);
                            }
                            target.hxlab = list.ToArray();
                            break;
                        }
                        case "ReceivedBy":
                        {
                            // ReceivedBy and ReceivedRepresenting follow the Sender pattern and
                            // store into blwdq and zkbbb.
                            this.singleRecipientDeserializer = SingleRecipientDeserializer.GetInstance("ReceivedBy");
                            target.blwdq = this.singleRecipientDeserializer.weocm(reader.ReadSubtree());
                            this.fwmup(reader, "ReceivedBy");
                            break;
                        }
                        case "ReceivedRepresenting":
                        {
                            this.singleRecipientDeserializer = SingleRecipientDeserializer.GetInstance("ReceivedRepresenting");
                            target.zkbbb = this.singleRecipientDeserializer.weocm(reader.ReadSubtree());
                            this.fwmup(reader, "ReceivedRepresenting");
                            break;
                        }
                        case "ApprovalRequestData":
                        {
                            // The approval data goes into yaqqo. ApprovalRequestDataDeserializer
                            // sets its own flags for the undecided state, the decision and the
                            // time.
                            this.approvalRequestDataDeserializer = ApprovalRequestDataDeserializer.GetInstance("ApprovalRequestData");
                            target.yaqqo = this.approvalRequestDataDeserializer.weocm(reader.ReadSubtree());
                            this.fwmup(reader, "ApprovalRequestData");
                            break;
                        }
                        case "VotingInformation":
                        {
                            // The voting data goes into xthyu, and its UserOptions list is
                            // collected the same way as the recipient lists here.
                            this.votingInformationDeserializer = VotingInformationDeserializer.GetInstance("VotingInformation");
                            target.xthyu = this.votingInformationDeserializer.weocm(reader.ReadSubtree());
                            this.fwmup(reader, "VotingInformation");
                            break;
                        }
                        case "ReminderMessageData":
                        {
                            // Reminder data is the one nested object obtained from a factory on
                            // hraao rather than from a GetInstance method. The result is stored in
                            // jaqoh.
                            this.reminderMessageDataDeserializer = hraao.utoqm("ReminderMessageData");
                            target.jaqoh = this.reminderMessageDataDeserializer.weocm(reader.ReadSubtree());
                            this.fwmup(reader, "ReminderMessageData");
                            break;
                        }
                        default:
                        {
                            // Every unlisted name is passed with the same reader and target to the
                            // pddrg from the constructor, which accepts this pwndo as its target.
                            this.itemDeserializer.acrsd(reader, target);
                            break;
                        }
                    }
                }
                // yqwke is checked after every node, handled or not, to decide whether one more
                // yvdwq step runs before mnarx tests whether to continue.
                if (this.yqwke)
                {
                    this.yvdwq(reader);
                }
            }
            while (this.mnarx(reader));
        }
    }
}
