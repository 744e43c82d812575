/*
 * Fills a jltgn object from XML. bkxbd returns the instance nddso holds under a name, building and
 * registering one when none is found. uyzam walks the reader with a do-while loop. A FolderChanges
 * element is read through its own subtree reader, and each FolderChange child becomes one entry
 * produced by an eftwo serializer; the collected entries are stored in lzaup as an array. Any
 * other element or attribute goes to the udmmu serializer's dlrkl with the same target.
 */
namespace alvodor
{
    using ewmod;
using System;
    using System.Xml;
    using System.Collections.Generic;
    
    
    internal class ckvvz : loqhh<jltgn> {
        
        /// <summary>
        /// Looks the name up with nddso.peips. Only when that returns null is a new instance built
        /// and passed to nddso.qovip; a non-null hit is returned as it is.
        /// </summary>
        public static ckvvz bkxbd(string name) {
            ckvvz instance = nddso.peips<ckvvz>(name);
            if ((instance == null)) {
                instance = new ckvvz(name);
                nddso.qovip(instance);
            }
            return instance;
        }
        
        private udmmu baseSerializer;
        
        private eftwo folderChangeSerializer;
        
        public ckvvz(string name) : 
                base(name) {
            // The fallback serializer is fetched with a null name, not with the name given to this
            // instance.
            this.baseSerializer = udmmu.nxekt(null);
        }
        
        public override void uyzam(XmlReader reader, jltgn target) {
            if (this.qqgqu(reader)) {
                this.uzcoh(reader);
            }
            do {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute))) {
                    string elementName;
                    XmlReader changesReader;
                    List<tuqcz> changes;
                    if ((((elementName = reader.LocalName)) 
                                != null)) {
                        if ((elementName == "FolderChanges")) {
                            // ReadSubtree gives a reader scoped to FolderChanges and its
                            // descendants, so the inner loop cannot run past the element's end.
                            // The outer reader must not be moved while that reader is in use.
                            changesReader = reader.ReadSubtree();
                            changes = new List<tuqcz>();
                            for (
                            ; (this.stmtu(changesReader) == true); 
                            ) {
                                if ((reader.NodeType == XmlNodeType.Element)) {
                                    string childName;
                                    if ((((childName = changesReader.LocalName)) 
                                                != null)) {
                                        if ((childName == "FolderChange")) {
                                            this.folderChangeSerializer = eftwo.ualzh("FolderChange");
                                            changes.Add(this.folderChangeSerializer.vccpr(changesReader.ReadSubtree()));
                                            this.uugem(reader, "FolderChange");
                                        }
                                    }
                                }
                                this.uzcoh(changesReader);
                            }
                            // The list starts empty for each FolderChanges element, so one with no
                            // FolderChange children yields a zero-length array rather than null. A
                            // second FolderChanges element replaces the first array.
                            target.lzaup = changes.ToArray();
                        }
                        else {
                            this.baseSerializer.dlrkl(reader, target);
                        }
                    }
                    else {
                        this.baseSerializer.dlrkl(reader, target);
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
