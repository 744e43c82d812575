/*
 * Reads XML into a family of item objects through a chain of element readers, each built on the
 * same factory and read-loop pattern. Each reader is fetched from the shared tjugs cache by
 * element name, and a cache miss constructs and registers a new one. A reader's constructor looks
 * up the reader for the next less specific item type with a null name: zuabc to wcprl, then dbzpz,
 * aqdtj, bkyzy, jzikx and finally fehph. Building one reader therefore builds or reuses the whole
 * chain below it. During a read, each reader handles its own element names and passes any other
 * name down that chain on the same reader and item. Nested values are read from a ReadSubtree
 * reader by a helper reader's wfwje, and bhzob is then called on the outer reader with the same
 * element name.
 */
using System.Collections.Generic;
using System.Xml;

namespace rtuin
{
    /// <summary>
    /// Reads nkyoo items: recipient lists, single-mailbox elements, receipt and read flags,
    /// conversation data and three nested objects. Any other element or attribute name goes to the
    /// fehph reader held in baseSerializer.
    /// </summary>
    internal class jzikx : dlzjm<nkyoo>
    {
        /// <summary>
        /// Fallback for names the switch below doesn't match; it is set once in the constructor.
        /// </summary>
        private fehph baseSerializer;
        /// <summary>
        /// This field and the helper fields below are assigned from a cached lookup right before
        /// each use, so no case depends on what an earlier case left in them.
        /// </summary>
        private syuxl singleMailboxSerializer;
        private bysvl mailboxSerializer;
        private kiicm approvalRequestDataSerializer; // ApprovalRequestData.
        private ejzpi votingInformationSerializer; // VotingInformation.
        private ionzs reminderMessageDataSerializer; // ReminderMessageData.

        /// <summary>
        /// Looks the element name up with tjugs.dcvcu and, on a miss, constructs a reader and hands
        /// it to tjugs.bxkbt before returning it. The same pattern opens every class in this file.
        /// </summary>
        public static jzikx lqcmf(string elementName)
        {
            jzikx serializer = tjugs.dcvcu<jzikx>(elementName);
            if (serializer == null)
            {
                serializer = new jzikx(elementName);
                tjugs.bxkbt(serializer);
            }

            return serializer;
        }

        public jzikx(string elementName)
        : base(elementName)
        {
            // The base reader is requested with a null element name; every constructor in the
            // chain does the same.
            baseSerializer = fehph.geucr(null);
        }

        /// <summary>
        /// Walks the nodes with a do/while loop. If lbfyj reports true for the reader, kauyc is
        /// called once before the first node is examined. Each Element or Attribute node is then
        /// dispatched by local name, kauyc runs when tmjpg is set, and the loop continues while
        /// xjgse returns true.
        /// </summary>
        public override void pnnag(XmlReader reader, nkyoo item)
        {
            if (lbfyj(reader))
            {
                kauyc(reader);
            }

            do
            {
                // Only element and attribute nodes reach the switch. Text, whitespace and end tags
                // go straight to the tmjpg step.
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    switch (reader.LocalName)
                    {
                        // Sender
                        case "Sender":
                            // A single-mailbox element is read by a syuxl reader cached under the
                            // same name. It consumes the subtree, and bhzob is then given the
                            // outer reader and the element name.
                            singleMailboxSerializer = syuxl.djocb("Sender");
                            item.mtust = singleMailboxSerializer.wfwje(reader.ReadSubtree());
                            bhzob(reader, "Sender");
                            break;
                        case "ToRecipients":
                            {
                                // The subtree reader is scoped to this element, so the while loop
                                // below ends at its closing tag rather than running into sibling
                                // elements.
                                var toSubtree = reader.ReadSubtree();
                                var toRecipients = new List<ewjhr>();
                                // Each pass ends with kauyc on the subtree, and rzhry decides
                                // whether another pass runs.
                                while (rzhry(toSubtree))
                                {
                                    // The node type is read from the outer reader, which
                                    // ReadSubtree keeps in step with the subtree reader that is
                                    // being advanced.
                                    if (reader.NodeType == XmlNodeType.Element)
                                    {
                                        // Only Mailbox children are collected. Other child
                                        // elements match no case and are passed over.
                                        switch (toSubtree.LocalName)
                                        {
                                            case "Mailbox":
                                                mailboxSerializer = bysvl.aqfky("Mailbox");
                                                // Each Mailbox gets its own nested subtree, so
                                                // bysvl's wfwje can't read past that mailbox's end
                                                // tag.
                                                toRecipients.Add(mailboxSerializer.wfwje(toSubtree.ReadSubtree()));
                                                bhzob(reader, "Mailbox");
                                                break;
                                        }
                                    }

                                    kauyc(toSubtree);
                                }

                                // A list with no Mailbox children still yields an empty array, not
                                // null. Entries stay in document order, so for example two
                                // mailboxes give a two-element array, first one first.
                                item.mogex = toRecipients.ToArray();
                                break;
                            }
                        // Same list pattern as ToRecipients, with the result stored in maeio.
                        case "CcRecipients":
                            {
                                var ccSubtree = reader.ReadSubtree();
                                var ccRecipients = new List<ewjhr>();
                                while (rzhry(ccSubtree))
                                {
                                    if (reader.NodeType == XmlNodeType.Element)
                                    {
                                        switch (ccSubtree.LocalName)
                                        {
                                            case "Mailbox":
                                                mailboxSerializer = bysvl.aqfky("Mailbox");
                                                ccRecipients.Add(mailboxSerializer.wfwje(ccSubtree.ReadSubtree()));
                                                bhzob(reader, "Mailbox");
                                                break;
                                        }
                                    }

                                    kauyc(ccSubtree);
                                }

                                item.maeio = ccRecipients.ToArray();
                                break;
                            }
                        // Same list pattern again, with the result stored in iqfmh.
                        case "BccRecipients":
                            {
                                var bccSubtree = reader.ReadSubtree();
                                var bccRecipients = new List<ewjhr>();
                                while (rzhry(bccSubtree))
                                {
                                    if (reader.NodeType == XmlNodeType.Element)
                                    {
                                        switch (bccSubtree.LocalName)
                                        {
                                            case "Mailbox":
                                                mailboxSerializer = bysvl.aqfky("Mailbox");
                                                bccRecipients.Add(mailboxSerializer.wfwje(bccSubtree.ReadSubtree()));
                                                bhzob(reader, "Mailbox");
                                                break;
                                        }
                                    }

                                    kauyc(bccSubtree);
                                }

                                item.iqfmh = bccRecipients.ToArray();
                                break;
                            }
                        case "IsReadReceiptRequested":
                            // A self-closing element leaves both the value and its companion flag
                            // untouched.
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }

                            // Moves from the start tag onto its child node, whose Value holds the
                            // text.
                            reader.Read();
                            string readReceiptValue = reader.Value;
                            // Convert.ToBoolean parses "true" or "False" in any letter case. Text
                            // such as "1" or an empty string throws FormatException.
                            item.zqkiq = System.Convert.ToBoolean(readReceiptValue);
                            // The companion flag records that a value was read, because a false
                            // result can't be told apart from a bool that was never set.
                            item.jkgva = true;
                            break;
                        case "IsDeliveryReceiptRequested":
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }

                            reader.Read();
                            string deliveryReceiptValue = reader.Value;
                            item.kmhyt = System.Convert.ToBoolean(deliveryReceiptValue);
                            item.tcbtr = true;
                            break;
                        // No companion flag here: the array stays unassigned when the element is
                        // empty.
                        case "ConversationIndex":
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }

                            reader.Read();
                            string conversationIndexValue = reader.Value;
                            // The text is Base64. For example, "AQID" yields the three bytes 1, 2
                            // and 3, and malformed text throws FormatException.
                            item.xymey = System.Convert.FromBase64String(conversationIndexValue);
                            break;
                        // String values carry no companion flag; the field is assigned only when
                        // the element has content.
                        case "ConversationTopic":
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }

                            reader.Read();
                            string conversationTopicValue = reader.Value;
                            item.qpukq = conversationTopicValue;
                            break;
                        // Same single-mailbox pattern as Sender, stored in dggzi.
                        case "From":
                            singleMailboxSerializer = syuxl.djocb("From");
                            item.dggzi = singleMailboxSerializer.wfwje(reader.ReadSubtree());
                            bhzob(reader, "From");
                            break;
                        // The identifier text is stored as read, with no parsing.
                        case "InternetMessageId":
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }

                            reader.Read();
                            string messageIdValue = reader.Value;
                            item.tziza = messageIdValue;
                            break;
                        // Same boolean-plus-flag pattern as IsReadReceiptRequested, using fdxuw
                        // and dqmws.
                        case "IsRead":
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }

                            reader.Read();
                            string isReadValue = reader.Value;
                            item.fdxuw = System.Convert.ToBoolean(isReadValue);
                            item.dqmws = true;
                            break;
                        // Boolean stored in xltvs, with xvqcu marking that it was present.
                        case "IsResponseRequested":
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }

                            reader.Read();
                            string responseRequestedValue = reader.Value;
                            item.xltvs = System.Convert.ToBoolean(responseRequestedValue);
                            item.xvqcu = true;
                            break;
                        // The References text is kept as one unsplit string.
                        case "References":
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }

                            reader.Read();
                            string referencesValue = reader.Value;
                            item.bfqiz = referencesValue;
                            break;
                        // Same list pattern as ToRecipients, with the result stored in kajce.
                        case "ReplyTo":
                            {
                                var replyToSubtree = reader.ReadSubtree();
                                var replyTo = new List<ewjhr>();
                                while (rzhry(replyToSubtree))
                                {
                                    if (reader.NodeType == XmlNodeType.Element)
                                    {
                                        switch (replyToSubtree.LocalName)
                                        {
                                            case "Mailbox":
                                                mailboxSerializer = bysvl.aqfky("Mailbox");
                                                replyTo.Add(mailboxSerializer.wfwje(replyToSubtree.ReadSubtree()));
                                                bhzob(reader, "Mailbox");
                                                break;
                                        }
                                    }

                                    kauyc(replyToSubtree);
                                }

                                item.kajce = replyTo.ToArray();
                                break;
                            }
                        // The reader is cached under "ReceivedBy", a separate cache key from
                        // Sender's.
                        case "ReceivedBy":
                            singleMailboxSerializer = syuxl.djocb("ReceivedBy");
                            item.dtsku = singleMailboxSerializer.wfwje(reader.ReadSubtree());
                            bhzob(reader, "ReceivedBy");
                            break;
                        case "ReceivedRepresenting":
                            singleMailboxSerializer = syuxl.djocb("ReceivedRepresenting");
                            item.wzmdq = singleMailboxSerializer.wfwje(reader.ReadSubtree());
                            bhzob(reader, "ReceivedRepresenting");
                            break;
                        // The three nested objects below each use a dedicated reader, cached by
                        // element name, over a subtree of the outer reader. bhzob follows each
                        // one, as in the mailbox cases.
                        case "ApprovalRequestData":
                            approvalRequestDataSerializer = kiicm.jnnun("ApprovalRequestData");
                            item.klihl = approvalRequestDataSerializer.wfwje(reader.ReadSubtree());
                            bhzob(reader, "ApprovalRequestData");
                            break;
                        case "VotingInformation":
                            votingInformationSerializer = ejzpi.ebbtr("VotingInformation");
                            item.zoobn = votingInformationSerializer.wfwje(reader.ReadSubtree());
                            bhzob(reader, "VotingInformation");
                            break;
                        case "ReminderMessageData":
                            reminderMessageDataSerializer = ionzs.hujrs("ReminderMessageData");
                            item.oznlq = reminderMessageDataSerializer.wfwje(reader.ReadSubtree());
                            bhzob(reader, "ReminderMessageData");
                            break;
                        // The base reader runs its own do/while loop on this same reader. Control
                        // returns here only when that loop ends, so the reader's position
                        // afterwards is wherever the base loop stopped.
                        default:
                            baseSerializer.pnnag(reader, item);
                            break;
                    }
                }

                // This check runs after every node, whether or not the switch matched it.
                if (tmjpg)
                {
                    kauyc(reader);
                }
            }
            while (xjgse(reader));
        }
    }

    /// <summary>
    /// Adds ReferenceItemId on top of jzikx and passes every other name to it.
    /// </summary>
    internal class bkyzy : jwizo
    {
        private jzikx baseSerializer;
        private vmucm referenceItemIdSerializer; // ReferenceItemId.

        public static bkyzy miazc(string elementName)
        {
            bkyzy serializer = tjugs.dcvcu<bkyzy>(elementName);
            if (serializer == null)
            {
                serializer = new bkyzy(elementName);
                tjugs.bxkbt(serializer);
            }

            return serializer;
        }

        public bkyzy(string elementName)
        : base(elementName)
        {
            // Obtains the jzikx reader through its cached factory, which in turn builds or reuses
            // the fehph reader.
            baseSerializer = jzikx.lqcmf(null);
        }

        /// <summary>
        /// Reads an iheta item, which must be usable where jzikx expects an nkyoo because it is
        /// passed straight to jzikx.pnnag. This method doesn't override pnnag, so callers reach it
        /// by name, as aqdtj does.
        /// </summary>
        public void suezw(XmlReader reader, iheta item)
        {
            if (lbfyj(reader))
            {
                kauyc(reader);
            }

            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    switch (reader.LocalName)
                    {
                        // ReferenceItemId
                        case "ReferenceItemId":
                            // The vmucm reader consumes the ReferenceItemId subtree; its result
                            // goes into wjsgn.
                            referenceItemIdSerializer = vmucm.kmnwk("ReferenceItemId");
                            item.wjsgn = referenceItemIdSerializer.wfwje(reader.ReadSubtree());
                            bhzob(reader, "ReferenceItemId");
                            break;
                        default:
                            baseSerializer.pnnag(reader, item);
                            break;
                    }
                }

                if (tmjpg)
                {
                    kauyc(reader);
                }
            }
            while (xjgse(reader));
        }
    }

    /// <summary>
    /// Adds ObjectName on top of bkyzy; every other name goes to bkyzy.suezw.
    /// </summary>
    internal class aqdtj : jwizo
    {
        private bkyzy baseSerializer;

        public static aqdtj fxkaz(string elementName)
        {
            aqdtj serializer = tjugs.dcvcu<aqdtj>(elementName);
            if (serializer == null)
            {
                serializer = new aqdtj(elementName);
                tjugs.bxkbt(serializer);
            }

            return serializer;
        }

        public aqdtj(string elementName)
        : base(elementName)
        {
            baseSerializer = bkyzy.miazc(null);
        }

        /// <summary>
        /// Reads an igbpg item with the shared loop shape; as in bkyzy, this is a named method, not
        /// an override.
        /// </summary>
        public void btiss(XmlReader reader, igbpg item)
        {
            if (lbfyj(reader))
            {
                kauyc(reader);
            }

            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    switch (reader.LocalName)
                    {
                        // ObjectName
                        case "ObjectName":
                            // ObjectName is read with ReadContentAsString instead of the
                            // empty-check-then-Read pattern. On an attribute node this returns the
                            // attribute's value.
                            item.itibf = reader.ReadContentAsString();
                            break;
                        default:
                            baseSerializer.suezw(reader, item);
                            break;
                    }
                }

                if (tmjpg)
                {
                    kauyc(reader);
                }
            }
            while (xjgse(reader));
        }
    }

    /// <summary>
    /// Adds no element names of its own: every element or attribute is handed to aqdtj.btiss.
    /// </summary>
    internal class dbzpz : dlzjm<zwixa>
    {
        private aqdtj baseSerializer;

        public static dbzpz eqlvg(string elementName)
        {
            dbzpz serializer = tjugs.dcvcu<dbzpz>(elementName);
            if (serializer == null)
            {
                serializer = new dbzpz(elementName);
                tjugs.bxkbt(serializer);
            }

            return serializer;
        }

        public dbzpz(string elementName)
        : base(elementName)
        {
            baseSerializer = aqdtj.fxkaz(null);
        }

        public override void pnnag(XmlReader reader, zwixa item)
        {
            if (lbfyj(reader))
            {
                kauyc(reader);
            }

            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    // There is no switch here, so matching happens entirely in aqdtj and the
                    // readers below it.
                    baseSerializer.btiss(reader, item);
                }

                if (tmjpg)
                {
                    kauyc(reader);
                }
            }
            while (xjgse(reader));
        }
    }

    /// <summary>
    /// Adds ProposedStart and ProposedEnd, each with a presence flag, and passes every other name
    /// to dbzpz.
    /// </summary>
    internal class wcprl : dlzjm<tblty>
    {
        private dbzpz baseSerializer;

        public static wcprl lyzkk(string elementName)
        {
            wcprl serializer = tjugs.dcvcu<wcprl>(elementName);
            if (serializer == null)
            {
                serializer = new wcprl(elementName);
                tjugs.bxkbt(serializer);
            }

            return serializer;
        }

        public wcprl(string elementName)
        : base(elementName)
        {
            baseSerializer = dbzpz.eqlvg(null);
        }

        public override void pnnag(XmlReader reader, tblty item)
        {
            if (lbfyj(reader))
            {
                kauyc(reader);
            }

            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    switch (reader.LocalName)
                    {
                        // ProposedStart
                        case "ProposedStart":
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }

                            reader.Read();
                            string proposedStartValue = reader.Value;
                            // Convert.ToDateTime parses with the current culture. Text ending in Z
                            // or carrying an offset is converted to local time, and unparsable
                            // text throws FormatException.
                            item.vslml = System.Convert.ToDateTime(proposedStartValue);
                            // Marks the start time as present, since a DateTime field always holds
                            // some value.
                            item.qoitw = true;
                            break;
                        case "ProposedEnd":
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }

                            reader.Read();
                            string proposedEndValue = reader.Value;
                            item.hmxfb = System.Convert.ToDateTime(proposedEndValue);
                            item.wdtky = true;
                            break;
                        default:
                            // Example of the fallback chain: IsRead falls through here, dbzpz,
                            // aqdtj and bkyzy until jzikx sets fdxuw and dqmws. ObjectName stops
                            // at aqdtj.
                            baseSerializer.pnnag(reader, item);
                            break;
                    }
                }

                if (tmjpg)
                {
                    kauyc(reader);
                }
            }
            while (xjgse(reader));
        }
    }

    /// <summary>
    /// Adds no element names of its own and reads lfqay items by handing every element or attribute
    /// to wcprl. The lfqay item is passed where wcprl expects a tblty.
    /// </summary>
    internal class zuabc : dlzjm<lfqay>
    {
        private wcprl baseSerializer;

        public static zuabc tzhwh(string elementName)
        {
            zuabc serializer = tjugs.dcvcu<zuabc>(elementName);
            if (serializer == null)
            {
                serializer = new zuabc(elementName);
                tjugs.bxkbt(serializer);
            }

            return serializer;
        }

        public zuabc(string elementName)
        : base(elementName)
        {
            baseSerializer = wcprl.lyzkk(null);
        }

        public override void pnnag(XmlReader reader, lfqay item)
        {
            if (lbfyj(reader))
            {
                kauyc(reader);
            }

            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    // All parsing for this item happens in wcprl and the readers below it.
                    baseSerializer.pnnag(reader, item);
                }

                if (tmjpg)
                {
                    kauyc(reader);
                }
            }
            while (xjgse(reader));
        }
    }

    /// <summary>
    /// Reads the wrapper around a single mailbox. It has no base reader and no default case, so
    /// names other than Mailbox are ignored.
    /// </summary>
    internal class syuxl : dlzjm<wcfbz>
    {
        private bysvl mailboxSerializer; // Mailbox.

        public static syuxl djocb(string elementName)
        {
            syuxl serializer = tjugs.dcvcu<syuxl>(elementName);
            if (serializer == null)
            {
                serializer = new syuxl(elementName);
                tjugs.bxkbt(serializer);
            }

            return serializer;
        }

        /// <summary>
        /// Unlike the chained readers, this constructor sets up no fallback reader.
        /// </summary>
        public syuxl(string elementName)
        : base(elementName)
        {
        }

        public override void pnnag(XmlReader reader, wcfbz item)
        {
            if (lbfyj(reader))
            {
                kauyc(reader);
            }

            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    switch (reader.LocalName)
                    {
                        // Mailbox
                        case "Mailbox":
                            mailboxSerializer = bysvl.aqfky("Mailbox");
                            // If Mailbox appears more than once, each later one overwrites lfiid.
                            item.lfiid = mailboxSerializer.wfwje(reader.ReadSubtree());
                            bhzob(reader, "Mailbox");
                            break;
                    }
                }

                if (tmjpg)
                {
                    kauyc(reader);
                }
            }
            while (xjgse(reader));
        }
    }

    /// <summary>
    /// Reads approval data for jzikx's ApprovalRequestData case. It has no fallback, so
    /// unrecognised names are ignored.
    /// </summary>
    internal class kiicm : dlzjm<qpqrn>
    {
        public static kiicm jnnun(string elementName)
        {
            kiicm serializer = tjugs.dcvcu<kiicm>(elementName);
            if (serializer == null)
            {
                serializer = new kiicm(elementName);
                tjugs.bxkbt(serializer);
            }

            return serializer;
        }

        public kiicm(string elementName)
        : base(elementName)
        {
        }

        public override void pnnag(XmlReader reader, qpqrn item)
        {
            if (lbfyj(reader))
            {
                kauyc(reader);
            }

            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    switch (reader.LocalName)
                    {
                        // IsUndecidedApprovalRequest
                        case "IsUndecidedApprovalRequest":
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }

                            reader.Read();
                            string undecidedValue = reader.Value;
                            item.xajst = System.Convert.ToBoolean(undecidedValue);
                            item.zqyvl = true;
                            break;
                        case "ApprovalDecision":
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }

                            reader.Read();
                            string decisionValue = reader.Value;
                            // Convert.ToInt32 turns "2" into 2. Non-numeric text throws
                            // FormatException, and a number beyond the Int32 range throws
                            // OverflowException.
                            item.wjvoe = System.Convert.ToInt32(decisionValue);
                            item.uscxo = true;
                            break;
                        case "ApprovalDecisionMaker":
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }

                            reader.Read();
                            string decisionMakerValue = reader.Value;
                            // The decision maker is kept as plain text without a presence flag.
                            item.zggtg = decisionMakerValue;
                            break;
                        case "ApprovalDecisionTime":
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }

                            reader.Read();
                            string decisionTimeValue = reader.Value;
                            // Parsed the same way as ProposedStart, with the current culture, and
                            // flagged present in tvept.
                            item.gneek = System.Convert.ToDateTime(decisionTimeValue);
                            item.tvept = true;
                            break;
                    }
                }

                if (tmjpg)
                {
                    kauyc(reader);
                }
            }
            while (xjgse(reader));
        }
    }

    /// <summary>
    /// Reads voting information: a list of options and the chosen response. Unrecognised names are
    /// ignored because there is no fallback.
    /// </summary>
    internal class ejzpi : dlzjm<bmbml>
    {
        private crowc votingOptionSerializer;

        public static ejzpi ebbtr(string elementName)
        {
            ejzpi serializer = tjugs.dcvcu<ejzpi>(elementName);
            if (serializer == null)
            {
                serializer = new ejzpi(elementName);
                tjugs.bxkbt(serializer);
            }

            return serializer;
        }

        public ejzpi(string elementName)
        : base(elementName)
        {
        }

        public override void pnnag(XmlReader reader, bmbml item)
        {
            if (lbfyj(reader))
            {
                kauyc(reader);
            }

            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    switch (reader.LocalName)
                    {
                        // UserOptions
                        case "UserOptions":
                            {
                                // Same scoped-subtree list pattern as the recipient lists in
                                // jzikx, collecting VotingOptionData entries into loquz objects.
                                var optionsSubtree = reader.ReadSubtree();
                                var options = new List<loquz>();
                                while (rzhry(optionsSubtree))
                                {
                                    if (reader.NodeType == XmlNodeType.Element)
                                    {
                                        switch (optionsSubtree.LocalName)
                                        {
                                            case "VotingOptionData":
                                                votingOptionSerializer = crowc.pllyf("VotingOptionData");
                                                options.Add(votingOptionSerializer.wfwje(optionsSubtree.ReadSubtree()));
                                                bhzob(reader, "VotingOptionData");
                                                break;
                                        }
                                    }

                                    kauyc(optionsSubtree);
                                }

                                // Zero options still give an empty array, not null.
                                item.uwkhj = options.ToArray();
                                break;
                            }
                        case "VotingResponse":
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }

                            reader.Read();
                            string votingResponseValue = reader.Value;
                            // The response is kept as raw text without a presence flag.
                            item.drdtt = votingResponseValue;
                            break;
                    }
                }

                if (tmjpg)
                {
                    kauyc(reader);
                }
            }
            while (xjgse(reader));
        }
    }

    /// <summary>
    /// Reads one voting option: a display name and a send-prompt value.
    /// </summary>
    internal class crowc : dlzjm<loquz>
    {
        public static crowc pllyf(string elementName)
        {
            crowc serializer = tjugs.dcvcu<crowc>(elementName);
            if (serializer == null)
            {
                serializer = new crowc(elementName);
                tjugs.bxkbt(serializer);
            }

            return serializer;
        }

        public crowc(string elementName)
        : base(elementName)
        {
        }

        public override void pnnag(XmlReader reader, loquz item)
        {
            if (lbfyj(reader))
            {
                kauyc(reader);
            }

            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    switch (reader.LocalName)
                    {
                        // DisplayName
                        case "DisplayName":
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }

                            reader.Read();
                            string displayNameValue = reader.Value;
                            item.xlikd = displayNameValue;
                            break;
                        case "SendPrompt":
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }

                            reader.Read();
                            string sendPromptValue = reader.Value;
                            // The text is converted by fbazt.jcccd rather than a Convert method,
                            // and tgdph then records that a value was read.
                            item.lwvls = fbazt.jcccd(sendPromptValue);
                            item.tgdph = true;
                            break;
                    }
                }

                if (tmjpg)
                {
                    kauyc(reader);
                }
            }
            while (xjgse(reader));
        }
    }
}
