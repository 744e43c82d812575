/*
 * Fills an aasbx from XML describing a mailbox search. Mailboxes holds UserMailbox entries parsed
 * by a nested serializer; Keywords, Senders and Recipients hold string lists; MessageTypes holds
 * converted SearchItemKind values; and scalar elements become a string, dates or booleans. Each
 * optional date or boolean gets a companion flag set to true once it has been parsed. Names not
 * handled are passed to baseSerializer, and lfqyf constructs an instance only when nddso.peips
 * returns null.
 */
namespace alvodor {
    internal class fyhza : loqhh<aasbx> {
        private udmmu baseSerializer;
        private rtzzm userMailboxSerializer;
        public static fyhza lfqyf(string name) {
            fyhza instance = nddso.peips<fyhza>(name);
            if (instance == null) {
                instance = new fyhza(name);
                nddso.qovip(instance);
            }

            return instance;
        }

        public fyhza(string name) : base(name) {
            baseSerializer = udmmu.nxekt(null);
        }

        public override void uyzam(System.Xml.XmlReader reader, aasbx target) {
            if (qqgqu(reader)) {
                uzcoh(reader);
            }
            do {
                // Matching is on LocalName, so a prefixed element and an attribute with the same
                // local name go to the same case.
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "Mailboxes":
                            // ReadSubtree limits the inner loop to the Mailboxes element. List
                            // entries keep document order with duplicates, and an empty element
                            // gives a zero-length array rather than null.
                            System.Xml.XmlReader mailboxesReader = reader.ReadSubtree();
                            System.Collections.Generic.List<rocos> mailboxes = new System.Collections.Generic.List<rocos>();
                            while (stmtu(mailboxesReader)) {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                    switch (mailboxesReader.LocalName) {
                                        case "UserMailbox":
                                            // The nested serializer is fetched by name for each
                                            // UserMailbox, and its result is cast to rocos, which
                                            // throws InvalidCastException for any other type.
                                            userMailboxSerializer = rtzzm.kwlqz("UserMailbox");
                                            mailboxes.Add(((rocos)(userMailboxSerializer.vccpr(mailboxesReader.ReadSubtree()))));
                                            uugem(reader, "UserMailbox");
                                            break;
                                    }
                                }

                                uzcoh(mailboxesReader);
                            }

                            target.umuob = mailboxes.ToArray();
                            break;
                        case "Keywords":
                            // Only String children count and other child names are skipped, so a
                            // Keywords element with no String children still yields an empty array
                            // for txxxj.
                            System.Xml.XmlReader keywordsReader = reader.ReadSubtree();
                            System.Collections.Generic.List<string> keywords = new System.Collections.Generic.List<string>();
                            while (stmtu(keywordsReader)) {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                    switch (keywordsReader.LocalName) {
                                        case "String":
                                            // Read moves onto the child's text; a self-closing
                                            // String adds the Value of whatever node follows
                                            // instead.
                                            keywordsReader.Read();
                                            string keyword = keywordsReader.Value;
                                            keywords.Add(keyword);
                                            break;
                                    }
                                }

                                uzcoh(keywordsReader);
                            }

                            target.txxxj = keywords.ToArray();
                            break;
                        case "Language":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string language = reader.Value;
                                // Language has no companion flag. An open-close pair with no text
                                // stores an empty string, and a self-closing one leaves tmyan
                                // unchanged.
                                target.tmyan = language;
                            }
                            break;
                        case "Senders":
                            // Senders and Recipients are read the same way from SmtpAddress
                            // children, filling uciym and zbmgh respectively.
                            System.Xml.XmlReader sendersReader = reader.ReadSubtree();
                            System.Collections.Generic.List<string> senders = new System.Collections.Generic.List<string>();
                            while (stmtu(sendersReader)) {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                    switch (sendersReader.LocalName) {
                                        case "SmtpAddress":
                                            sendersReader.Read();
                                            string sender = sendersReader.Value;
                                            senders.Add(sender);
                                            break;
                                    }
                                }

                                uzcoh(sendersReader);
                            }

                            target.uciym = senders.ToArray();
                            break;
                        case "Recipients":
                            System.Xml.XmlReader recipientsReader = reader.ReadSubtree();
                            System.Collections.Generic.List<string> recipients = new System.Collections.Generic.List<string>();
                            while (stmtu(recipientsReader)) {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                    switch (recipientsReader.LocalName) {
                                        case "SmtpAddress":
                                            recipientsReader.Read();
                                            string recipient = recipientsReader.Value;
                                            recipients.Add(recipient);
                                            break;
                                    }
                                }

                                uzcoh(recipientsReader);
                            }

                            target.zbmgh = recipients.ToArray();
                            break;
                        case "FromDate":
                            // A self-closing FromDate leaves both kjaie and zzapr untouched.
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string fromDate = reader.Value;
                                // Convert.ToDateTime parses with the current culture, so the same
                                // text can give a different date, or a FormatException, on another
                                // machine. ISO 8601 text parses in any culture, and a value ending
                                // in Z is converted to local time.
                                target.kjaie = System.Convert.ToDateTime(fromDate);
                                // zzapr is set only after the parse succeeds, so a failed FromDate
                                // throws before the flag can claim a value.
                                target.zzapr = true;
                            }
                            break;
                        case "ToDate":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string toDate = reader.Value;
                                target.nywiq = System.Convert.ToDateTime(toDate);
                                // ToDate is parsed the same way, with mifjv as its flag.
                                target.mifjv = true;
                            }
                            break;
                        case "MessageTypes":
                            System.Xml.XmlReader messageTypesReader = reader.ReadSubtree();
                            System.Collections.Generic.List<bffwh> messageTypes = new System.Collections.Generic.List<bffwh>();
                            while (stmtu(messageTypesReader)) {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                    switch (messageTypesReader.LocalName) {
                                        case "SearchItemKind":
                                            messageTypesReader.Read();
                                            string messageType = messageTypesReader.Value;
                                            // Each SearchItemKind text goes through colwk.hufcf,
                                            // and the result is cast to bffwh before being added,
                                            // so the array keeps document order.
                                            messageTypes.Add(((bffwh)(colwk.hufcf(messageType))));
                                            break;
                                    }
                                }

                                uzcoh(messageTypesReader);
                            }

                            target.pbpct = messageTypes.ToArray();
                            break;
                        case "SearchDumpster":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string searchDumpster = reader.Value;
                                // SearchDumpster, IncludePersonalArchive and
                                // IncludeUnsearchableItems each pair a boolean with a flag that is
                                // set only after parsing. Convert.ToBoolean accepts "true" or
                                // "false" in any case and trims spaces, but throws FormatException
                                // on "1" or "0".
                                target.aclso = System.Convert.ToBoolean(searchDumpster);
                                target.xldau = true;
                            }
                            break;
                        case "IncludePersonalArchive":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string includePersonalArchive = reader.Value;
                                target.hrjae = System.Convert.ToBoolean(includePersonalArchive);
                                target.nbcen = true;
                            }
                            break;
                        case "IncludeUnsearchableItems":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string includeUnsearchableItems = reader.Value;
                                target.nqbmn = System.Convert.ToBoolean(includeUnsearchableItems);
                                target.iornr = true;
                            }
                            break;
                        default:
                            // Every name not matched above, including attributes, is handled by
                            // baseSerializer against the same target.
                            baseSerializer.dlrkl(reader, target);
                            break;
                    }
                }

                // ibdvv is never assigned in this class, so whether this extra uzcoh step runs is
                // decided outside it.
                if (ibdvv) {
                    uzcoh(reader);
                }
            } while (ovvrv(reader));
        }
    }
}
