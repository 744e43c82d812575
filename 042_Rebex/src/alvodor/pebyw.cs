/*
 * Fills a kiqzx object from XML. mqvxy returns the instance nddso holds for a name, creating and
 * registering one on a miss. In uyzam, FolderShape, the two page-view elements and Restriction are
 * each parsed by their own serializer over a subtree reader. ParentFolderIds collects FolderId and
 * DistinguishedFolderId children into the ulacp array jqlxh. Traversal text is mapped through
 * pfahb.qqeie into nrknz, and other names go to the udmmu serializer's dlrkl.
 */
namespace alvodor
{
    using ewmod;
using System;
    using System.Xml;
    using System.Collections.Generic;
    
    
    internal class pebyw : loqhh<kiqzx> {
        
        public static pebyw mqvxy(string name) {
            pebyw instance = nddso.peips<pebyw>(name);
            if ((instance == null)) {
                instance = new pebyw(name);
                nddso.qovip(instance);
            }
            return instance;
        }
        
        private udmmu baseSerializer;
        
        private gqjdg folderShapeSerializer;
        
        private uvmng fractionalPageViewSerializer;
        
        private hndlb indexedPageViewSerializer;
        
        private qoozu restrictionSerializer;
        
        private nnaxe folderIdSerializer;
        
        private gwdzf distinguishedFolderIdSerializer;
        
        public pebyw(string name) : 
                base(name) {
            this.baseSerializer = udmmu.nxekt(null);
        }
        
        public override void uyzam(XmlReader reader, kiqzx target) {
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
                        case "FolderShape":
                            this.folderShapeSerializer = gqjdg.lasvo("FolderShape");
                            // The gqjdg serializer reads FolderShape from a reader limited to that
                            // element. A repeated FolderShape overwrites cgvtf.
                            target.cgvtf = this.folderShapeSerializer.vccpr(reader.ReadSubtree());
                            this.uugem(reader, "FolderShape");
                            break;
                        case "FractionalPageFolderView":
                            this.fractionalPageViewSerializer = uvmng.addkc("FractionalPageFolderView");
                            // FractionalPageFolderView and IndexedPageFolderView both write nuviv,
                            // so only one view is kept: if both appear, the one later in the
                            // document wins. The field's type must accept the results of both
                            // uvmng and hndlb.
                            target.nuviv = this.fractionalPageViewSerializer.vccpr(reader.ReadSubtree());
                            this.uugem(reader, "FractionalPageFolderView");
                            break;
                        case "IndexedPageFolderView":
                            this.indexedPageViewSerializer = hndlb.difnm("IndexedPageFolderView");
                            target.nuviv = this.indexedPageViewSerializer.vccpr(reader.ReadSubtree());
                            this.uugem(reader, "IndexedPageFolderView");
                            break;
                        case "Restriction":
                            this.restrictionSerializer = qoozu.kcirc("Restriction");
                            // The serializer sees only the Restriction element and its
                            // descendants. A repeated Restriction overwrites vubaq.
                            target.vubaq = this.restrictionSerializer.vccpr(reader.ReadSubtree());
                            this.uugem(reader, "Restriction");
                            break;
                        case "ParentFolderIds":
                            // ReadSubtree confines the inner loop to ParentFolderIds. The outer
                            // reader must stay put until that reader has been used up.
                            idsReader = reader.ReadSubtree();
                            ids = new List<ulacp>();
                            for (
                            ; (this.stmtu(idsReader) == true); 
                            ) {
                                if ((reader.NodeType == XmlNodeType.Element)) {
                                    string childName;
                                    if ((((childName = idsReader.LocalName)) 
                                                != null)) {
                                        // Both id kinds go into one list in document order.
                                        // ParentFolderIds holding DistinguishedFolderId then
                                        // FolderId yields two entries in that order, and children
                                        // with other names are skipped. Each result is cast to
                                        // ulacp and throws InvalidCastException if it is not one.
                                        switch (childName) {
                                            case "FolderId":
                                                this.folderIdSerializer = nnaxe.qzfuq("FolderId");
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
                            // ids is new for each ParentFolderIds. An empty element stores a
                            // zero-length array, and a repeated one replaces the earlier array.
                            target.jqlxh = ids.ToArray();
                            break;
                        case "Traversal":
                            {
                                text = reader.ReadContentAsString();
                                // The text reaches pfahb.qqeie as read, with no trimming or case
                                // change. No flag is set beside nrknz.
                                target.nrknz = pfahb.qqeie(text);
                                break;
                            }
                        default:
                            // Every name not matched above, including attributes, goes to
                            // udmmu.dlrkl with the same target.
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
