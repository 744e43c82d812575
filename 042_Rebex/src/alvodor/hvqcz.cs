/*
 * Fills an afcsw object from XML. dvldt returns the instance nddso holds under a name, building
 * and registering one on a miss. uyzam loops over the reader's nodes and switches on the local
 * name. FolderIds collects FolderId and DistinguishedFolderId children into one ulacp array in
 * vqelg, DeleteType text is mapped by tpwgq.qdxsj into jfifz, and DeleteSubFolders becomes the
 * bool bqlgj. Any other name goes to the udmmu serializer's dlrkl.
 */
namespace alvodor
{
    using ewmod;
using System;
    using System.Xml;
    using System.Collections.Generic;
    
    
    internal class hvqcz : loqhh<afcsw> {
        
        public static hvqcz dvldt(string name) {
            hvqcz instance = nddso.peips<hvqcz>(name);
            if ((instance == null)) {
                instance = new hvqcz(name);
                nddso.qovip(instance);
            }
            return instance;
        }
        
        private udmmu baseSerializer;
        
        private nnaxe folderIdSerializer;
        
        private gwdzf distinguishedFolderIdSerializer;
        
        public hvqcz(string name) : 
                base(name) {
            this.baseSerializer = udmmu.nxekt(null);
        }
        
        public override void uyzam(XmlReader reader, afcsw target) {
            if (this.qqgqu(reader)) {
                this.uzcoh(reader);
            }
            do {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute))) {
                    XmlReader idsReader;
                    List<ulacp> ids;
                    string text;
                    switch (reader.LocalName) {
                        case "FolderIds":
                            // ReadSubtree confines the inner loop to FolderIds and its
                            // descendants. The outer reader stays where it is until that reader is
                            // finished.
                            idsReader = reader.ReadSubtree();
                            ids = new List<ulacp>();
                            for (
                            ; (this.stmtu(idsReader) == true); 
                            ) {
                                if ((reader.NodeType == XmlNodeType.Element)) {
                                    string childName;
                                    if ((((childName = idsReader.LocalName)) 
                                                != null)) {
                                        // Both child kinds go into the same list in document
                                        // order. For example, FolderId, DistinguishedFolderId,
                                        // FolderId gives a three-element array with the
                                        // distinguished id in the middle. Children with other
                                        // names are not added.
                                        switch (childName) {
                                            case "FolderId":
                                                this.folderIdSerializer = nnaxe.qzfuq("FolderId");
                                                // The explicit cast throws InvalidCastException if
                                                // the object vccpr returns is not a ulacp.
                                                ids.Add(((ulacp)(this.folderIdSerializer.vccpr(idsReader.ReadSubtree()))));
                                                this.uugem(reader, "FolderId");
                                                break;
                                            case "DistinguishedFolderId":
                                                this.distinguishedFolderIdSerializer = gwdzf.jicyp("DistinguishedFolderId");
                                                ids.Add(((ulacp)(this.distinguishedFolderIdSerializer.vccpr(idsReader.ReadSubtree()))));
                                                this.uugem(reader, "DistinguishedFolderId");
                                                break;
                                        }
                                    }
                                }
                                this.uzcoh(idsReader);
                            }
                            // ids is created fresh for each FolderIds element. An empty one stores
                            // a zero-length array, and a repeated FolderIds replaces the earlier
                            // array instead of adding to it.
                            target.vqelg = ids.ToArray();
                            break;
                        case "DeleteType":
                            {
                                text = reader.ReadContentAsString();
                                // The raw text is handed to tpwgq.qdxsj as read, with no trimming
                                // or case change.
                                target.jfifz = tpwgq.qdxsj(text);
                                break;
                            }
                        case "DeleteSubFolders":
                            // ReadContentAsBoolean goes through XmlConvert rules. Only "true",
                            // "false", "1" or "0" are accepted, case-sensitively and with
                            // surrounding whitespace ignored, so "True" fails with an exception.
                            target.bqlgj = reader.ReadContentAsBoolean();
                            break;
                        default:
                            this.baseSerializer.dlrkl(reader, target);
                            break;
                    }
                }
                if (this.ibdvv) {
                    this.uzcoh(reader);
                }
            }
            while ((this.ovvrv(reader) == true));
        }
    }
}
