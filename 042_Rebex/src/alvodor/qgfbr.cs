/*
 * Fills a khtuw object from XML. ugjpd returns the instance nddso holds for a name, creating and
 * registering one on a miss. uyzam switches on each element or attribute name. FolderIds gathers
 * DistinguishedFolderId and FolderId children into the ulacp array ksdkk, and DeleteType text goes
 * through tpwgq.qdxsj into gokmo. Every other name goes to the udmmu serializer's dlrkl with the
 * same target.
 */
namespace alvodor
{
    using ewmod;
using System;
    using System.Xml;
    using System.Collections.Generic;
    
    
    internal class qgfbr : loqhh<khtuw> {
        
        public static qgfbr ugjpd(string name) {
            qgfbr instance = nddso.peips<qgfbr>(name);
            if ((instance == null)) {
                instance = new qgfbr(name);
                nddso.qovip(instance);
            }
            return instance;
        }
        
        private udmmu baseSerializer;
        
        private gwdzf distinguishedFolderIdSerializer;
        
        private nnaxe folderIdSerializer;
        
        public qgfbr(string name) : 
                base(name) {
            this.baseSerializer = udmmu.nxekt(null);
        }
        
        public override void uyzam(XmlReader reader, khtuw target) {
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
                            // ReadSubtree limits the inner loop to FolderIds and its descendants,
                            // so reading stops at that element's end.
                            idsReader = reader.ReadSubtree();
                            ids = new List<ulacp>();
                            for (
                            ; (this.stmtu(idsReader) == true); 
                            ) {
                                if ((reader.NodeType == XmlNodeType.Element)) {
                                    string childName;
                                    if ((((childName = idsReader.LocalName)) 
                                                != null)) {
                                        // The case order in this switch has no effect on the
                                        // result, because entries are appended in the order the
                                        // children occur. For example, FolderId then
                                        // DistinguishedFolderId gives two entries in that order.
                                        // Children with other names are skipped.
                                        switch (childName) {
                                            case "DistinguishedFolderId":
                                                this.distinguishedFolderIdSerializer = gwdzf.jicyp("DistinguishedFolderId");
                                                // The cast to ulacp throws InvalidCastException if
                                                // vccpr returns an object of another type.
                                                ids.Add(((ulacp)(this.distinguishedFolderIdSerializer.vccpr(idsReader.ReadSubtree()))));
                                                this.uugem(reader, "DistinguishedFolderId");
                                                break;
                                            case "FolderId":
                                                this.folderIdSerializer = nnaxe.qzfuq("FolderId");
                                                ids.Add(((ulacp)(this.folderIdSerializer.vccpr(idsReader.ReadSubtree()))));
                                                this.uugem(reader, "FolderId");
                                                break;
                                        }
                                    }
                                }
                                this.uzcoh(idsReader);
                            }
                            // The list is created fresh for each FolderIds. An empty element
                            // stores a zero-length array, and a repeated one replaces the previous
                            // array.
                            target.ksdkk = ids.ToArray();
                            break;
                        case "DeleteType":
                            {
                                text = reader.ReadContentAsString();
                                // The raw text is handed to tpwgq.qdxsj as read. No trimming or
                                // case folding happens here, and no presence flag is set.
                                target.gokmo = tpwgq.qdxsj(text);
                                break;
                            }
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
