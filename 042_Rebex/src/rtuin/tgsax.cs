/*
 * Fills a vcrer, as iagou uses it for each SearchPreviewItem. Id and ParentId are delegated to
 * vmucm, Mailbox to letsf and ExtendedProperties to gxeia, each on its own subtree. Plain text
 * children are stored as strings, and the To, Cc and Bcc recipient lists are built from
 * SmtpAddress children. Times, Size, Importance, Read and HasAttachment are converted, and each is
 * paired with a boolean field that is set to true once its value is stored. tsvcx follows the same
 * lookup-or-create steps through tjugs.dcvcu and tjugs.bxkbt as the other parsers.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace rtuin
{
    internal class tgsax : dlzjm<vcrer>
    {
        /// <summary>
        /// Shared by the Id and ParentId cases. Each reassigns it from vmucm.kmnwk with its own
        /// element name, so after parsing it holds whichever of the two came last.
        /// </summary>
        private vmucm itemIdParser;
        private letsf mailboxParser;
        private gxeia extendedPropertiesParser;

        public static tgsax tsvcx(string elementName)
        {
            var instance = tjugs.dcvcu<tgsax>(elementName);
            if (instance == null)
            {
                instance = new tgsax(elementName);
                tjugs.bxkbt(instance);
            }

            return instance;
        }

        public tgsax(string elementName) : base(elementName)
        {
        }

        public override void pnnag(XmlReader reader, vcrer target)
        {
            bool continueReading = lbfyj(reader);
            if (continueReading)
                kauyc(reader);
            do
            {
                // Element and attribute nodes are both matched by LocalName, so prefixes are
                // ignored. A case difference such as "subject" selects no case.
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "Id":
                            // Id, Mailbox, ParentId and ExtendedProperties are not checked with
                            // IsEmptyElement. Their subtree goes to the nested parser whatever it
                            // contains, and bhzob is then called on the outer reader.
                            itemIdParser = vmucm.kmnwk("Id");
                            target.iubyn = itemIdParser.wfwje(reader.ReadSubtree());
                            bhzob(reader, "Id");
                            break;
                        case "Mailbox":
                            mailboxParser = letsf.nnome("Mailbox");
                            target.jqouu = mailboxParser.wfwje(reader.ReadSubtree());
                            bhzob(reader, "Mailbox");
                            break;
                        case "ParentId":
                            // ParentId uses the same parser type as Id but is looked up under the
                            // name ParentId, so tjugs.dcvcu may return a distinct instance.
                            itemIdParser = vmucm.kmnwk("ParentId");
                            target.ioagf = itemIdParser.wfwje(reader.ReadSubtree());
                            bhzob(reader, "ParentId");
                            break;
                        case "ItemClass":
                            // For this and the later text fields, a self-closing element keeps the
                            // previous value. An open and close pair with nothing between them
                            // stores an empty string.
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            var valueItemClass = reader.Value;
                            target.wxfsx = valueItemClass;
                            break;
                        case "UniqueHash":
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            var valueUniqueHash = reader.Value;
                            target.wcqlr = valueUniqueHash;
                            break;
                        case "SortValue":
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            var valueSortValue = reader.Value;
                            target.gagfn = valueSortValue;
                            break;
                        case "OwaLink":
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            var valueOwaLink = reader.Value;
                            target.bmosj = valueOwaLink;
                            break;
                        case "Sender":
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            var valueSender = reader.Value;
                            target.toeta = valueSender;
                            break;
                        case "ToRecipients":
                            XmlReader subTreeReaderToRecipientsToRecipients =
                                reader.ReadSubtree();
                            var listToRecipientsToRecipients =
                                new List<string>();
                            // Recipients are collected per container into a List<string>. An empty
                            // ToRecipients still sets inzfk to a zero-length array.
                            while (rzhry(subTreeReaderToRecipientsToRecipients))
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    switch (subTreeReaderToRecipientsToRecipients.LocalName)
                                    {
                                        case "SmtpAddress":
                                            // Unlike the scalar cases, there is no IsEmptyElement
                                            // test here. Read moves to the node after the
                                            // SmtpAddress start tag and adds that node's Value,
                                            // which for a text node is the address itself.
                                            subTreeReaderToRecipientsToRecipients.Read();
                                            var itemSmtpAddress = subTreeReaderToRecipientsToRecipients.Value;
                                            listToRecipientsToRecipients.Add(itemSmtpAddress);
                                            break;
                                    }
                                }

                                kauyc(subTreeReaderToRecipientsToRecipients);
                            }

                            target.inzfk =
                                listToRecipientsToRecipients.ToArray();
                            break;
                        case "CcRecipients":
                            XmlReader subTreeReaderCcRecipientsCcRecipients =
                                reader.ReadSubtree();
                            var listCcRecipientsCcRecipients =
                                new List<string>();
                            while (rzhry(subTreeReaderCcRecipientsCcRecipients))
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    switch (subTreeReaderCcRecipientsCcRecipients.LocalName)
                                    {
                                        case "SmtpAddress":
                                            subTreeReaderCcRecipientsCcRecipients.Read();
                                            var itemSmtpAddress = subTreeReaderCcRecipientsCcRecipients.Value;
                                            listCcRecipientsCcRecipients.Add(itemSmtpAddress);
                                            break;
                                    }
                                }

                                kauyc(subTreeReaderCcRecipientsCcRecipients);
                            }

                            // CcRecipients follows the same steps as ToRecipients and keeps
                            // addresses in document order, duplicates included.
                            target.pggoq =
                                listCcRecipientsCcRecipients.ToArray();
                            break;
                        case "BccRecipients":
                            XmlReader subTreeReaderBccRecipientsBccRecipients =
                                reader.ReadSubtree();
                            var listBccRecipientsBccRecipients =
                                new List<string>();
                            while (rzhry(subTreeReaderBccRecipientsBccRecipients))
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    switch (subTreeReaderBccRecipientsBccRecipients.LocalName)
                                    {
                                        case "SmtpAddress":
                                            subTreeReaderBccRecipientsBccRecipients.Read();
                                            var itemSmtpAddress = subTreeReaderBccRecipientsBccRecipients.Value;
                                            listBccRecipientsBccRecipients.Add(itemSmtpAddress);
                                            break;
                                    }
                                }

                                kauyc(subTreeReaderBccRecipientsBccRecipients);
                            }

                            // BccRecipients is stored in glxcu. Like the other two, this container
                            // replaces its array rather than appending if it appears twice.
                            target.glxcu =
                                listBccRecipientsBccRecipients.ToArray();
                            break;
                        case "CreatedTime":
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            var valueCreatedTime = reader.Value;
                            // Convert.ToDateTime parses with the current culture, and a trailing Z
                            // or offset makes the result local time. xlaga is set only after
                            // parsing succeeds, so a FormatException leaves it false.
                            target.fitnm = Convert.ToDateTime(valueCreatedTime);
                            target.xlaga = true;
                            break;
                        case "ReceivedTime":
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            var valueReceivedTime = reader.Value;
                            target.lolsl = Convert.ToDateTime(valueReceivedTime);
                            // As with CreatedTime, slput becomes true only once lolsl holds a
                            // parsed value.
                            target.slput = true;
                            break;
                        case "SentTime":
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            var valueSentTime = reader.Value;
                            target.gkznj = Convert.ToDateTime(valueSentTime);
                            // olfwc marks that gkznj was read from the XML, so a default DateTime
                            // can be told apart from a supplied one.
                            target.olfwc = true;
                            break;
                        case "Subject":
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            var valueSubject = reader.Value;
                            // Subject is stored as the text node's Value, with entity references
                            // already resolved by XmlReader and no trimming.
                            target.iclgi = valueSubject;
                            break;
                        case "Size":
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            var valueSize = reader.Value;
                            // Parsed as Int64: "0" sets ziacj to 0 and przsz to true. The flag
                            // tells this apart from an absent Size, which leaves both untouched.
                            target.ziacj = Convert.ToInt64(valueSize);
                            target.przsz = true;
                            break;
                        case "Preview":
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            var valuePreview = reader.Value;
                            target.ddulw = valuePreview;
                            break;
                        case "Importance":
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            var valueImportance = reader.Value;
                            // The text is mapped by jimbq.cbsld, and seyev is set only if that
                            // call returns normally.
                            target.gmygx = jimbq.cbsld(valueImportance);
                            target.seyev = true;
                            break;
                        case "Read":
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            var valueRead = reader.Value;
                            // Convert.ToBoolean accepts "true" or "false" in any letter case, with
                            // surrounding white space. "1" or "0" throw FormatException before
                            // ijqxp is set.
                            target.rlsmg = Convert.ToBoolean(valueRead);
                            target.ijqxp = true;
                            break;
                        case "HasAttachment":
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            var valueHasAttachment = reader.Value;
                            // HasAttachment follows the same rule, so gkzwm is true only when
                            // jrftx was parsed from "true" or "false" text.
                            target.jrftx = Convert.ToBoolean(valueHasAttachment);
                            target.gkzwm = true;
                            break;
                        case "ExtendedProperties":
                            extendedPropertiesParser = gxeia.ysnvd("ExtendedProperties");
                            // ExtendedProperties is read as a single gxeia result, not a list, and
                            // replaces wdxyc.
                            target.wdxyc = extendedPropertiesParser.wfwje(reader.ReadSubtree());
                            bhzob(reader, "ExtendedProperties");
                            break;
                    }
                }

                // kauyc runs on the outer reader only while tmjpg is true, and then xjgse decides
                // whether another child is examined.
                if (tmjpg)
                    kauyc(reader);
            } while (xjgse(reader));
        }
    }
}
