/*
 * Fills an xprbf object from XML. llqax returns the instance nddso holds for a name, creating and
 * registering one on a miss. uyzam reads SavedItemFolderId through an xbsck serializer and
 * collects the ItemChange children of ItemChanges into the vvdoc array qvvae. It maps three text
 * elements through their own converters, reads SuppressReadReceipts as a bool, and passes any
 * other name to the udmmu serializer's dlrkl.
 */
namespace alvodor
{
    using ewmod;
using System;
    using System.Xml;
    using System.Collections.Generic;
    
    
    internal class zovvs : loqhh<xprbf> {
        
        public static zovvs llqax(string name) {
            zovvs instance = nddso.peips<zovvs>(name);
            if ((instance == null)) {
                instance = new zovvs(name);
                nddso.qovip(instance);
            }
            return instance;
        }
        
        private udmmu baseSerializer;
        
        private xbsck savedItemFolderIdSerializer;
        
        private wtysl itemChangeSerializer;
        
        public zovvs(string name) : 
                base(name) {
            this.baseSerializer = udmmu.nxekt(null);
        }
        
        public override void uyzam(XmlReader reader, xprbf target) {
            if (this.qqgqu(reader)) {
                this.uzcoh(reader);
            }
            do {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute))) {
                    XmlReader changesReader;
                    List<vvdoc> changes;
                    switch (reader.LocalName) {
                        case "SavedItemFolderId":
                            this.savedItemFolderIdSerializer = xbsck.hjvdj("SavedItemFolderId");
                            target.ztkdc = this.savedItemFolderIdSerializer.vccpr(reader.ReadSubtree());
                            this.uugem(reader, "SavedItemFolderId");
                            break;
                        case "ItemChanges":
                            // ReadSubtree keeps the inner loop inside ItemChanges, so reading
                            // stops at that element's end.
                            changesReader = reader.ReadSubtree();
                            changes = new List<vvdoc>();
                            for (
                            ; (this.stmtu(changesReader) == true); 
                            ) {
                                if ((reader.NodeType == XmlNodeType.Element)) {
                                    string childName;
                                    if ((((childName = changesReader.LocalName)) 
                                                != null)) {
                                        // Only ItemChange children are kept, in document order.
                                        // Any other child of ItemChanges is skipped.
                                        if ((childName == "ItemChange")) {
                                            this.itemChangeSerializer = wtysl.sugga("ItemChange");
                                            changes.Add(this.itemChangeSerializer.vccpr(changesReader.ReadSubtree()));
                                            this.uugem(reader, "ItemChange");
                                        }
                                    }
                                }
                                this.uzcoh(changesReader);
                            }
                            // The list is built fresh for each ItemChanges. An empty element
                            // stores a zero-length array, and a repeated one replaces the earlier
                            // array.
                            target.qvvae = changes.ToArray();
                            break;
                        case "ConflictResolution":
                            {
                                string text = reader.ReadContentAsString();
                                // ConflictResolution gets no presence flag, unlike the three
                                // fields below it, so nothing here records whether lybpo was read.
                                target.lybpo = yclwn.scmqx(text);
                                break;
                            }
                        case "MessageDisposition":
                            {
                                string text = reader.ReadContentAsString();
                                target.vkevh = gdjsa.ttzjd(text);
                                // maaaf is set right after vkevh is stored. If gdjsa.ttzjd throws,
                                // the flag is left as it was. The same gdjsa.ttzjd conversion
                                // handles MessageDisposition in uxxfg.
                                target.maaaf = true;
                                break;
                            }
                        case "SendMeetingInvitationsOrCancellations":
                            {
                                string text = reader.ReadContentAsString();
                                target.tkvtc = wnlim.dtbqg(text);
                                // kvgdi follows the same pattern as maaaf: it is set after tkvtc
                                // is stored and skipped if wnlim.dtbqg throws.
                                target.kvgdi = true;
                                break;
                            }
                        case "SuppressReadReceipts":
                            // ReadContentAsBoolean accepts only "true", "false", "1" or "0",
                            // case-sensitively and with surrounding whitespace ignored. Any other
                            // text throws before yoowz is set.
                            target.kkyde = reader.ReadContentAsBoolean();
                            target.yoowz = true;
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
