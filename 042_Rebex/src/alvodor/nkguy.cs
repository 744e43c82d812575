/*
 * Fills a jndhx object from XML; coqyo and rkmcw forward their nodes here. uhyyf returns the
 * instance nddso holds for a name, creating and registering one on a miss. In uyzam, an xbsck
 * serializer reads ToFolderId as a single value into wgyfz. FolderIds gathers FolderId and
 * DistinguishedFolderId children into the ulacp array ybyew. Other names go to the udmmu
 * serializer's dlrkl.
 */
namespace alvodor
{
    using ewmod;
using System;
    using System.Xml;
    using System.Collections.Generic;
    
    
    internal class nkguy : loqhh<jndhx> {
        
        public static nkguy uhyyf(string name) {
            nkguy instance = nddso.peips<nkguy>(name);
            if ((instance == null)) {
                instance = new nkguy(name);
                nddso.qovip(instance);
            }
            return instance;
        }
        
        private udmmu baseSerializer;
        
        private xbsck toFolderIdSerializer;
        
        private nnaxe folderIdSerializer;
        
        private gwdzf distinguishedFolderIdSerializer;
        
        public nkguy(string name) : 
                base(name) {
            this.baseSerializer = udmmu.nxekt(null);
        }
        
        public override void uyzam(XmlReader reader, jndhx target) {
            if (this.qqgqu(reader)) {
                this.uzcoh(reader);
            }
            do {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute))) {
                    XmlReader idsReader;
                    List<ulacp> ids;
                    switch (reader.LocalName) {
                        case "ToFolderId":
                            this.toFolderIdSerializer = xbsck.hjvdj("ToFolderId");
                            // The subtree reader covers only ToFolderId, so xbsck cannot read past
                            // it. A second ToFolderId overwrites wgyfz.
                            target.wgyfz = this.toFolderIdSerializer.vccpr(reader.ReadSubtree());
                            this.uugem(reader, "ToFolderId");
                            break;
                        case "FolderIds":
                            // ReadSubtree limits the inner loop to FolderIds and its descendants.
                            // The outer reader must not be moved while that reader is in use.
                            idsReader = reader.ReadSubtree();
                            ids = new List<ulacp>();
                            for (
                            ; (this.stmtu(idsReader) == true); 
                            ) {
                                if ((reader.NodeType == XmlNodeType.Element)) {
                                    string childName;
                                    if ((((childName = idsReader.LocalName)) 
                                                != null)) {
                                        // Either child kind is appended in document order. A
                                        // FolderIds with one DistinguishedFolderId and two
                                        // FolderId children gives three entries. Other child names
                                        // are dropped, and each kept result is cast to ulacp.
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
                            // Each FolderIds starts a fresh list. An empty one yields a
                            // zero-length array, not null, and a later one replaces an earlier
                            // one.
                            target.ybyew = ids.ToArray();
                            break;
                        default:
                            // Anything not matched above, including attributes, is passed to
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
