/*
 * Fills an SBJ object from the nodes of an XML element: FH stores the text of MailboxSmtpAddress
 * in GS and passes every other element or attribute, with the same target, to baseReader. The
 * static MH supplies the NYR instance for a name.
 */
namespace Rebex.Exchange {
    internal class NYR : PA<SBJ> {
        private MDR baseReader;

        public NYR(string name) : base(name) => baseReader = MDR.MH(null);

        public static NYR MH(string name) {
            var instance = AA.N<NYR>(name);
            if (instance == null) {
                instance = new NYR(name);
                AA.A(instance);
            }

            return instance;
        }

        public override void FH(System.Xml.XmlReader reader, SBJ target) {
            if (CH(reader))
                YH(reader);

            do {
                if ((reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute)) {
                    switch (reader.LocalName) {
                        case "MailboxSmtpAddress": {
                                // A self-closing <MailboxSmtpAddress/> is skipped and GS is left
                                // as it was; otherwise Read reaches the text node, whose Value is
                                // copied.
                                if (reader.IsEmptyElement)
                                    break;

                                reader.Read();
                                var smtpAddress = reader.Value;
                                target.GS = smtpAddress;
                                break;
                            }
                        default:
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
