/*
 * Fills a QPJ object from the nodes of an XML element: FH copies the text of a HoldId element into
 * NJ and passes every other element or attribute, with the same target, to baseReader. The static
 * MH supplies the FYR instance for a name.
 */
namespace Rebex.Exchange {
    internal class FYR : PA<QPJ> {
        private MDR baseReader;

        public FYR(string name) : base(name) => baseReader = MDR.MH(null);

        public static FYR MH(string name) {
            var instance = AA.N<FYR>(name);
            if (instance == null) {
                instance = new FYR(name);
                AA.A(instance);
            }

            return instance;
        }

        public override void FH(System.Xml.XmlReader reader, QPJ target) {
            if (CH(reader))
                YH(reader);

            do {
                if ((reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute)) {
                    switch (reader.LocalName) {
                        case "HoldId": {
                                // A self-closing <HoldId/> is skipped and NJ keeps its earlier
                                // value; otherwise Read moves to the text node, whose Value is
                                // stored.
                                if (reader.IsEmptyElement)
                                    break;

                                reader.Read();
                                var holdId = reader.Value;
                                target.NJ = holdId;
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
