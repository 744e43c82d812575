/*
 * Reads an element into an xibbe, taking the Name node's content directly and passing every other
 * element to an ewrvk fetched with a null name, which handles the folder-id children.
 */
using System;
using System.Xml;
namespace kdbmv {
    internal class hqpkl : wmkpm<xibbe> {
        #region Constructor
        private ewrvk baseParser;
        public static hqpkl bcelk(string elementName) {
            hqpkl parser = kyvmi.pzgoh<hqpkl>(elementName);
            if (parser == null) {
                parser = new hqpkl(elementName);
                kyvmi.dzxae(parser);
            }
            return parser;
        }
        public hqpkl(string elementName): base(elementName) {
            // Passing target to ewrvk.acrsd below requires xibbe to convert to ysmem; the ewrvk is
            // fetched once per constructed hqpkl and reused for each unmatched element.
            this.baseParser = ewrvk.sdsro(null);
        }
        #endregion
        public override void acrsd(XmlReader reader, xibbe target) {
            bool started=jxunj(reader);
            if (started) yvdwq(reader);
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "Name":
                            target.lhgym = reader.ReadContentAsString();
                            break;
                        default:
                            baseParser.acrsd(reader, target);
                            break;
                    }
                }
                if (yqwke) yvdwq(reader);
            } while (mnarx(reader));
        }
    }
}
