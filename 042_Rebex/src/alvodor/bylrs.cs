/*
 * Fills a myppb from XML by stepping through sibling nodes and switching on each local name.
 * ReadFlag and SuppressReadReceipts become booleans, FolderIds becomes an array built from nested
 * DistinguishedFolderId and FolderId entries, and every other name goes to baseSerializer. maobg
 * reuses what nddso.peips returns and builds a new instance only when that is null.
 */
namespace alvodor {
    internal class bylrs : loqhh<myppb> {
        private udmmu baseSerializer;
        private gwdzf distinguishedFolderIdSerializer;
        private nnaxe folderIdSerializer;
        public static bylrs maobg(string name) {
            bylrs instance = nddso.peips<bylrs>(name);
            if (instance == null) {
                instance = new bylrs(name);
                nddso.qovip(instance);
            }

            return instance;
        }

        public bylrs(string name) : base(name) {
            baseSerializer = udmmu.nxekt(null);
        }

        public override void uyzam(System.Xml.XmlReader reader, myppb target) {
            if (qqgqu(reader)) {
                uzcoh(reader);
            }
            do {
                // LocalName ignores namespace prefixes, so an attribute and an element with the
                // same local name reach the same case.
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "ReadFlag":
                            // A self-closing element leaves the field unchanged. An open-close
                            // pair with no text moves to the end tag, whose Value is empty, and
                            // Convert.ToBoolean then throws FormatException, as it also does for
                            // "1" or "0".
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string readFlag = reader.Value;
                                target.wudue = System.Convert.ToBoolean(readFlag);
                            }
                            break;
                        case "SuppressReadReceipts":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string suppressReadReceipts = reader.Value;
                                target.jnayx = System.Convert.ToBoolean(suppressReadReceipts);
                            }
                            break;
                        case "FolderIds":
                            // The subtree reader spans only the FolderIds element, so the inner
                            // loop ends with it; entries keep document order, duplicates included.
                            System.Xml.XmlReader folderIdsReader = reader.ReadSubtree();
                            System.Collections.Generic.List<ulacp> folderIds = new System.Collections.Generic.List<ulacp>();
                            while (stmtu(folderIdsReader)) {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                    switch (folderIdsReader.LocalName) {
                                        case "DistinguishedFolderId":
                                            distinguishedFolderIdSerializer = gwdzf.jicyp("DistinguishedFolderId");
                                            // The cast to ulacp throws InvalidCastException if the
                                            // nested serializer returns another type.
                                            folderIds.Add(((ulacp)(distinguishedFolderIdSerializer.vccpr(folderIdsReader.ReadSubtree()))));
                                            uugem(reader, "DistinguishedFolderId");
                                            break;
                                        case "FolderId":
                                            folderIdSerializer = nnaxe.qzfuq("FolderId");
                                            folderIds.Add(((ulacp)(folderIdSerializer.vccpr(folderIdsReader.ReadSubtree()))));
                                            uugem(reader, "FolderId");
                                            break;
                                    }
                                }

                                uzcoh(folderIdsReader);
                            }

                            // A FolderIds element with no recognised children gives a zero-length
                            // array rather than null.
                            target.nwvel = folderIds.ToArray();
                            break;
                        default:
                            // Unlisted names, attributes included, reach baseSerializer with the
                            // same reader and target.
                            baseSerializer.dlrkl(reader, target);
                            break;
                    }
                }
                if (ibdvv) {
                    uzcoh(reader);
                }
            } while (ovvrv(reader));
        }
    }
}
