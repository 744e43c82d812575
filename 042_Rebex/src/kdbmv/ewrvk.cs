/*
 * Reads a folder-target element into a ysmem, accepting any of three alternative identifier
 * children and storing whichever is parsed in the single field rulxi. Each child goes to its own
 * parser type through a ReadSubtree reader. Instances come from sdsro, which reuses what
 * kyvmi.pzgoh returns for the name or builds one and passes it to kyvmi.dzxae.
 */
using System;
using System.Xml;
namespace kdbmv {
    internal class ewrvk : wmkpm<ysmem> {
        #region Constructor
        private tnusa folderIdParser;
        private ezizr addressListIdParser;
        private eqaob distinguishedFolderIdParser;
        public static ewrvk sdsro(string elementName) {
            ewrvk parser = kyvmi.pzgoh<ewrvk>(elementName);
            if (parser == null) {
                parser = new ewrvk(elementName);
                kyvmi.dzxae(parser);
            }
            return parser;
        }
        public ewrvk(string elementName): base(elementName) { }
        #endregion
        /// <summary>
        /// All three cases write rulxi, so if several id children appear the last one read is kept;
        /// other names are ignored, and rulxi keeps its prior value when none appears.
        /// </summary>
        public override void acrsd(XmlReader reader, ysmem target) {
            bool started=jxunj(reader);
            if (started) yvdwq(reader);
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "FolderId":
                            folderIdParser = tnusa.tnqhv("FolderId");
                            target.rulxi = folderIdParser.weocm(reader.ReadSubtree());
                            fwmup(reader, "FolderId");
                            break;
                        case "AddressListId":
                            addressListIdParser = ezizr.hgens("AddressListId");
                            target.rulxi = addressListIdParser.weocm(reader.ReadSubtree());
                            fwmup(reader, "AddressListId");
                            break;
                        case "DistinguishedFolderId":
                            distinguishedFolderIdParser = eqaob.gxvfu("DistinguishedFolderId");
                            target.rulxi = distinguishedFolderIdParser.weocm(reader.ReadSubtree());
                            fwmup(reader, "DistinguishedFolderId");
                            break;
                    }
                }
                if (yqwke) yvdwq(reader);
            } while (mnarx(reader));
        }
    }
}
