/*
 * Fills an RBJ object from the nodes of an XML element: FH stores SearchFilter as text in JS,
 * reads ExpandGroupMembership as a boolean into IJ with the flag VJ, and passes every other name,
 * with the same target, to baseReader. The static MH supplies the YYR instance for a name.
 */
namespace Rebex.Exchange {
    internal class YYR : PA<RBJ> {
        private MDR baseReader;

        public YYR(string name) : base(name) => baseReader = MDR.MH(null);

        public static YYR MH(string name) {
            var instance = AA.N<YYR>(name);
            if (instance == null) {
                instance = new YYR(name);
                AA.A(instance);
            }

            return instance;
        }

        public override void FH(System.Xml.XmlReader reader, RBJ target) {
            if (CH(reader))
                YH(reader);

            do {
                if ((reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute)) {
                    switch (reader.LocalName) {
                        case "SearchFilter": {
                                // SearchFilter is kept as raw text; a self-closing <SearchFilter/>
                                // is skipped and JS keeps its earlier value.
                                if (reader.IsEmptyElement)
                                    break;

                                reader.Read();
                                var searchFilter = reader.Value;
                                target.JS = searchFilter;
                                break;
                            }
                        case "ExpandGroupMembership": {
                                if (reader.IsEmptyElement)
                                    break;

                                reader.Read();
                                var expandGroups = reader.Value;
                                // VJ becomes true only after Convert.ToBoolean succeeds, so
                                // <ExpandGroupMembership>false</ExpandGroupMembership> gives IJ
                                // false and VJ true.
                                target.IJ = System.Convert.ToBoolean(expandGroups);
                                target.VJ = true;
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
