/*
 * Fills a KBJ object from the nodes of an XML element. FH switches on each element or attribute
 * name and builds arrays from list elements: UserMailbox objects parsed by a reader fetched by
 * name, Keywords strings, Senders and Recipients SMTP address strings, and MessageTypes values
 * mapped by JPR.R. Scalar elements supply Language as text, FromDate and ToDate through
 * Convert.ToDateTime, and three booleans, with each converted value paired with a flag set to true
 * once it is read. Unmatched names go to baseReader with the same target, and the static MH
 * supplies the ZYR instance for a name.
 */
namespace Rebex.Exchange {
    internal class ZYR : PA<KBJ> {
        private MDR baseReader;
        /// <summary>
        /// Reassigned from SI.MH("UserMailbox") each time a UserMailbox child is met inside
        /// Mailboxes.
        /// </summary>
        private SI  userMailboxReader;

        public ZYR(string name) : base(name) => baseReader = MDR.MH(null);

        /// <summary>
        /// Only when AA.N returns null for the name is a new ZYR created and handed to AA.A;
        /// otherwise the found instance is returned.
        /// </summary>
        public static ZYR MH(string name) {
            var instance = AA.N<ZYR>(name);
            if (instance == null) {
                instance = new ZYR(name);
                AA.A(instance);
            }

            return instance;
        }

        public override void FH(System.Xml.XmlReader reader, KBJ target) {
            if (CH(reader))
                YH(reader);

            do {
                if ((reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute)) {
                    switch (reader.LocalName) {
                        case "Mailboxes": {
                                // Mailboxes are added in document order, and children other than
                                // UserMailbox are passed over. A Mailboxes element with no such
                                // children sets KJ to an empty array, and a repeated Mailboxes
                                // element replaces the earlier array.
                                var mailboxesReader = reader.ReadSubtree();
                                var mailboxes       = new System.Collections.Generic.List<XJJ>();
                                while (TH(mailboxesReader)) {
                                    if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                        switch (mailboxesReader.LocalName) {
                                            case "UserMailbox": {
                                                    userMailboxReader = SI.MH("UserMailbox");
                                                    mailboxes.Add(userMailboxReader.FH(mailboxesReader.ReadSubtree()));
                                                    ZH(reader, "UserMailbox");
                                                    break;
                                                }
                                        }
                                    }

                                    YH(mailboxesReader);
                                }

                                target.KJ = mailboxes.ToArray();
                                break;
                            }
                        case "Keywords": {
                                // Keyword text is taken from each String child in order, so
                                // <Keywords><String>a</String><String>b</String></Keywords> gives
                                // SS the array a, b.
                                var keywordsReader = reader.ReadSubtree();
                                var keywords       = new System.Collections.Generic.List<string>();
                                while (TH(keywordsReader)) {
                                    if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                        switch (keywordsReader.LocalName) {
                                            case "String": {
                                                    keywordsReader.Read();
                                                    var keyword = keywordsReader.Value;
                                                    keywords.Add(keyword);
                                                    break;
                                                }
                                        }
                                    }

                                    YH(keywordsReader);
                                }

                                target.SS = keywords.ToArray();
                                break;
                            }
                        case "Language": {
                                if (reader.IsEmptyElement)
                                    break;

                                reader.Read();
                                var language = reader.Value;
                                target.LJ = language;
                                break;
                            }
                        case "Senders": {
                                // Senders and Recipients use the same child name, SmtpAddress, so
                                // only the enclosing case decides whether an address lands in FS
                                // or in DS.
                                var sendersReader = reader.ReadSubtree();
                                var senders       = new System.Collections.Generic.List<string>();
                                while (TH(sendersReader)) {
                                    if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                        switch (sendersReader.LocalName) {
                                            case "SmtpAddress": {
                                                    sendersReader.Read();
                                                    var sender = sendersReader.Value;
                                                    senders.Add(sender);
                                                    break;
                                                }
                                        }
                                    }

                                    YH(sendersReader);
                                }

                                target.FS = senders.ToArray();
                                break;
                            }
                        case "Recipients": {
                                // Recipients are gathered the same way as senders, and the array
                                // replaces any earlier DS value.
                                var recipientsReader = reader.ReadSubtree();
                                var recipients       = new System.Collections.Generic.List<string>();
                                while (TH(recipientsReader)) {
                                    if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                        switch (recipientsReader.LocalName) {
                                            case "SmtpAddress": {
                                                    recipientsReader.Read();
                                                    var recipient = recipientsReader.Value;
                                                    recipients.Add(recipient);
                                                    break;
                                                }
                                        }
                                    }

                                    YH(recipientsReader);
                                }

                                target.DS = recipients.ToArray();
                                break;
                            }
                        case "FromDate": {
                                if (reader.IsEmptyElement)
                                    break;

                                reader.Read();
                                var fromDate = reader.Value;
                                // Convert.ToDateTime parses with the current culture; text
                                // carrying a Z or an offset is converted to local time. Empty or
                                // unparsable text throws FormatException before YS is set, so YS
                                // records that CS came from the input.
                                target.CS = System.Convert.ToDateTime(fromDate);
                                target.YS = true;
                                break;
                            }
                        case "ToDate": {
                                if (reader.IsEmptyElement)
                                    break;

                                reader.Read();
                                var toDate = reader.Value;
                                // ToDate follows the same steps as FromDate, with ZS holding the
                                // value and TS its presence flag.
                                target.ZS = System.Convert.ToDateTime(toDate);
                                target.TS = true;
                                break;
                            }
                        case "MessageTypes": {
                                // JPR.R maps each SearchItemKind text to a SearchItemKindType, and
                                // the values keep the order of the XML in NS.
                                var typesReader  = reader.ReadSubtree();
                                var messageTypes = new System.Collections.Generic.List<SearchItemKindType>();
                                while (TH(typesReader)) {
                                    if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                        switch (typesReader.LocalName) {
                                            case "SearchItemKind": {
                                                    typesReader.Read();
                                                    var itemKind = typesReader.Value;
                                                    messageTypes.Add(JPR.R(itemKind));
                                                    break;
                                                }
                                        }
                                    }

                                    YH(typesReader);
                                }

                                target.NS = messageTypes.ToArray();
                                break;
                            }
                        case "SearchDumpster": {
                                if (reader.IsEmptyElement)
                                    break;

                                reader.Read();
                                var searchDumpster = reader.Value;
                                // LS is set only after Convert.ToBoolean succeeds; text other than
                                // true or false in any letter case throws FormatException and
                                // leaves LS unchanged.
                                target.AS = System.Convert.ToBoolean(searchDumpster);
                                target.LS = true;
                                break;
                            }
                        case "IncludePersonalArchive": {
                                if (reader.IsEmptyElement)
                                    break;

                                reader.Read();
                                var includeArchive = reader.Value;
                                // MS takes the parsed value and HS marks it as present; a
                                // self-closing element leaves both untouched.
                                target.MS = System.Convert.ToBoolean(includeArchive);
                                target.HS = true;
                                break;
                            }
                        case "IncludeUnsearchableItems": {
                                if (reader.IsEmptyElement)
                                    break;

                                reader.Read();
                                var includeUnsearchable = reader.Value;
                                // PS and OS follow the same order: the value is converted first,
                                // then the flag is set.
                                target.PS = System.Convert.ToBoolean(includeUnsearchable);
                                target.OS = true;
                                break;
                            }
                        default:
                            // Any name not handled above goes to baseReader with the same target.
                            baseReader.FH(reader, target);
                            break;
                    }
                }

                if (DH)
                    YH(reader);
            } while (NH(reader));
        }
    }
}
