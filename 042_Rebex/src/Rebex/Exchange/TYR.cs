/*
 * Fills a JBJ object from the nodes of an XML element. FH copies MailboxSmtpAddress into GS and
 * reads RemoveOutlookRuleBlob as a boolean with the flag IS. It builds VS from the children of
 * Operations, parsing each DeleteRuleOperation, SetRuleOperation or CreateRuleOperation with its
 * own reader fetched by name and casting the result to ZLJ. Every other name goes to baseReader
 * with the same target, and the static MH supplies the TYR instance for a name.
 */
namespace Rebex.Exchange {
    internal class TYR : PA<JBJ> {
        private MDR baseReader;
        /// <summary>
        /// These three fields are assigned each time their child element is met inside Operations,
        /// from BSR.MH, OSR.MH or GSR.MH with the element name.
        /// </summary>
        private BSR deleteRuleReader;
        private OSR setRuleReader;
        private GSR createRuleReader;

        public TYR(string name) : base(name) => baseReader = MDR.MH(null);

        public static TYR MH(string name) {
            var instance = AA.N<TYR>(name);
            if (instance == null) {
                instance = new TYR(name);
                AA.A(instance);
            }

            return instance;
        }

        public override void FH(System.Xml.XmlReader reader, JBJ target) {
            if (CH(reader))
                YH(reader);

            do {
                if ((reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute)) {
                    switch (reader.LocalName) {
                        case "MailboxSmtpAddress": {
                                // A self-closing <MailboxSmtpAddress/> is skipped and GS keeps its
                                // earlier value.
                                if (reader.IsEmptyElement)
                                    break;

                                reader.Read();
                                var smtpAddress = reader.Value;
                                target.GS = smtpAddress;
                                break;
                            }
                        case "RemoveOutlookRuleBlob": {
                                if (reader.IsEmptyElement)
                                    break;

                                reader.Read();
                                var removeBlob = reader.Value;
                                // IS is set only once US has been parsed, so it records that the
                                // value came from the input; text other than true or false throws
                                // FormatException and leaves IS unchanged.
                                target.US = System.Convert.ToBoolean(removeBlob);
                                target.IS = true;
                                break;
                            }
                        case "Operations": {
                                // Delete, set and create operations go into one list in the order
                                // they appear, so a sequence such as delete, create, delete keeps
                                // that order in VS. Children with other names are passed over, and
                                // Operations with no matching children gives an empty array.
                                var operationsReader = reader.ReadSubtree();
                                var operations = new System.Collections.Generic.List<ZLJ>();
                                while (TH(operationsReader)) {
                                    if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                        switch (operationsReader.LocalName) {
                                            case "DeleteRuleOperation": {
                                                    deleteRuleReader = BSR.MH("DeleteRuleOperation");
                                                    // The cast throws InvalidCastException if FH returns
                                                    // an object that is not a ZLJ.
                                                    operations.Add((ZLJ)deleteRuleReader.FH(operationsReader.ReadSubtree()));
                                                    ZH(reader, "DeleteRuleOperation");
                                                    break;
                                                }
                                            case "SetRuleOperation": {
                                                    setRuleReader = OSR.MH("SetRuleOperation");
                                                    operations.Add((ZLJ)setRuleReader.FH(operationsReader.ReadSubtree()));
                                                    ZH(reader, "SetRuleOperation");
                                                    break;
                                                }
                                            case "CreateRuleOperation": {
                                                    createRuleReader = GSR.MH("CreateRuleOperation");
                                                    operations.Add((ZLJ)createRuleReader.FH(operationsReader.ReadSubtree()));
                                                    ZH(reader, "CreateRuleOperation");
                                                    break;
                                                }
                                        }
                                    }

                                    YH(operationsReader);
                                }

                                target.VS = operations.ToArray();
                                break;
                            }
                        default:
                            // Unlisted names are passed on to baseReader with the same target.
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
