/*
 * Fills an XPJ object from the nodes of an XML element. FH switches on each element or attribute
 * name: ActionType is mapped by KPR.R; HoldId, Query, Language, InPlaceHoldIdentity and
 * ItemHoldPeriod are copied as text; IncludeNonIndexableItems and Deduplication become booleans
 * with presence flags; and the String children of Mailboxes form a string array. Every other name
 * goes to baseReader with the same target, and the static MH supplies the SYR instance for a name.
 */
namespace Rebex.Exchange {
    internal class SYR : PA<XPJ> {
        private MDR baseReader;

        public SYR(string name) : base(name) => baseReader = MDR.MH(null);

        /// <summary>
        /// Only when AA.N gives null for the name is a new SYR constructed and passed to AA.A.
        /// </summary>
        public static SYR MH(string name) {
            var instance = AA.N<SYR>(name);
            if (instance == null) {
                instance = new SYR(name);
                AA.A(instance);
            }

            return instance;
        }

        public override void FH(System.Xml.XmlReader reader, XPJ target) {
            if (CH(reader))
                YH(reader);

            do {
                if ((reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute)) {
                    switch (reader.LocalName) {
                        case "ActionType": {
                                if (reader.IsEmptyElement)
                                    break;

                                reader.Read();
                                var actionType = reader.Value;
                                // The value KPR.R returns is stored in TJ without a presence flag,
                                // unlike the boolean fields further down.
                                target.TJ = KPR.R(actionType);
                                break;
                            }
                        case "HoldId": {
                                if (reader.IsEmptyElement)
                                    break;

                                reader.Read();
                                var holdId = reader.Value;
                                target.NJ = holdId;
                                break;
                            }
                        case "Query": {
                                // A self-closing <Query/> leaves AJ unchanged; <Query></Query>
                                // stores the empty string, because Read lands on the end tag.
                                if (reader.IsEmptyElement)
                                    break;

                                reader.Read();
                                var query = reader.Value;
                                target.AJ = query;
                                break;
                            }
                        case "Mailboxes": {
                                // Mailbox entries keep their document order. Mailboxes with no
                                // String children sets KJ to an empty array, and a second
                                // Mailboxes element replaces the first array.
                                var mailboxesReader = reader.ReadSubtree();
                                var mailboxes = new System.Collections.Generic.List<string>();
                                while (TH(mailboxesReader)) {
                                    if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                        switch (mailboxesReader.LocalName) {
                                            case "String": {
                                                    mailboxesReader.Read();
                                                    var mailbox = mailboxesReader.Value;
                                                    mailboxes.Add(mailbox);
                                                    break;
                                                }
                                        }
                                    }

                                    YH(mailboxesReader);
                                }

                                target.KJ = mailboxes.ToArray();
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
                        case "IncludeNonIndexableItems": {
                                if (reader.IsEmptyElement)
                                    break;

                                reader.Read();
                                var includeNonIndexable = reader.Value;
                                // HJ is set only after the conversion succeeds, so it marks MJ as
                                // read from the input; text other than true or false throws
                                // FormatException first.
                                target.MJ = System.Convert.ToBoolean(includeNonIndexable);
                                target.HJ = true;
                                break;
                            }
                        case "Deduplication": {
                                if (reader.IsEmptyElement)
                                    break;

                                reader.Read();
                                var deduplication = reader.Value;
                                // Same pairing as above: PJ receives the parsed value and BJ
                                // records its presence.
                                target.PJ = System.Convert.ToBoolean(deduplication);
                                target.BJ = true;
                                break;
                            }
                        case "InPlaceHoldIdentity": {
                                if (reader.IsEmptyElement)
                                    break;

                                reader.Read();
                                var holdIdentity = reader.Value;
                                target.OJ = holdIdentity;
                                break;
                            }
                        case "ItemHoldPeriod": {
                                if (reader.IsEmptyElement)
                                    break;

                                reader.Read();
                                var holdPeriod = reader.Value;
                                // ItemHoldPeriod is stored as raw text with no conversion, so any
                                // format is accepted here.
                                target.GJ = holdPeriod;
                                break;
                            }
                        default:
                            // Unlisted names go to baseReader, which receives the same reader
                            // position and target.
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
