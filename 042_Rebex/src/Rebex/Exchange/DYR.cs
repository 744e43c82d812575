/*
 * Fills an EPJ object from the nodes of one XML element. FH copies SearchId as text and reads
 * ExpandGroupMembership and InPlaceHoldConfigurationOnly as booleans, each paired with a flag set
 * to true once its value is read. Every other element or attribute goes to baseReader with the
 * same target, and the static MH supplies the DYR instance for a name.
 */
namespace Rebex.Exchange {
    internal class DYR : PA<EPJ> {
        private MDR baseReader;

        public DYR(string name) : base(name) => baseReader = MDR.MH(null);

        public static DYR MH(string name) {
            var instance = AA.N<DYR>(name);
            if (instance == null) {
                instance = new DYR(name);
                AA.A(instance);
            }

            return instance;
        }

        public override void FH(System.Xml.XmlReader reader, EPJ target) {
            if (CH(reader))
                YH(reader);

            do {
                if ((reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute)) {
                    switch (reader.LocalName) {
                        case "SearchId": {
                                // A self-closing <SearchId/> has no text node, so it is skipped
                                // and UJ keeps its earlier value.
                                if (reader.IsEmptyElement)
                                    break;

                                reader.Read();
                                var searchId = reader.Value;
                                target.UJ = searchId;
                                break;
                            }
                        case "ExpandGroupMembership": {
                                if (reader.IsEmptyElement)
                                    break;

                                reader.Read();
                                var expandGroups = reader.Value;
                                // VJ is assigned after the conversion, so it turns true only when
                                // the text is true or false; other text throws FormatException and
                                // leaves VJ unchanged.
                                target.IJ = System.Convert.ToBoolean(expandGroups);
                                target.VJ = true;
                                break;
                            }
                        case "InPlaceHoldConfigurationOnly": {
                                if (reader.IsEmptyElement)
                                    break;

                                reader.Read();
                                var configurationOnly = reader.Value;
                                target.XJ = System.Convert.ToBoolean(configurationOnly);
                                // XJ and QJ follow the same order: the value is converted first,
                                // then the flag marks it as present.
                                target.QJ = true;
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
