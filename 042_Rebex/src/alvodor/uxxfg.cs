/*
 * Fills a krdhp object from XML. oegnw returns the instance nddso holds for a name, creating and
 * registering one on a miss. uyzam reads SavedItemFolderId and Items through their own
 * serializers. It maps MessageDisposition and SendMeetingInvitations text through gdjsa.ttzjd and
 * mbhag.pmpfv, each paired with a flag, and passes every other name to the udmmu serializer's
 * dlrkl.
 */
namespace alvodor
{
    using ewmod;
using System;
    using System.Xml;
    
    
    internal class uxxfg : loqhh<krdhp> {
        
        public static uxxfg oegnw(string name) {
            uxxfg instance = nddso.peips<uxxfg>(name);
            if ((instance == null)) {
                instance = new uxxfg(name);
                nddso.qovip(instance);
            }
            return instance;
        }
        
        private udmmu baseSerializer;
        
        private xbsck savedItemFolderIdSerializer;
        
        private kxlgc itemsSerializer;
        
        public uxxfg(string name) : 
                base(name) {
            this.baseSerializer = udmmu.nxekt(null);
        }
        
        public override void uyzam(XmlReader reader, krdhp target) {
            if (this.qqgqu(reader)) {
                this.uzcoh(reader);
            }
            do {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute))) {
                    string text;
                    switch (reader.LocalName) {
                        case "SavedItemFolderId":
                            this.savedItemFolderIdSerializer = xbsck.hjvdj("SavedItemFolderId");
                            // xbsck reads from a reader limited to SavedItemFolderId. A repeated
                            // element overwrites qrukq.
                            target.qrukq = this.savedItemFolderIdSerializer.vccpr(reader.ReadSubtree());
                            this.uugem(reader, "SavedItemFolderId");
                            break;
                        case "Items":
                            this.itemsSerializer = kxlgc.blfuk("Items");
                            // The kxlgc serializer reads Items as one value over a reader limited
                            // to that element, rather than gathering it child by child here. A
                            // repeated Items overwrites ffclv.
                            target.ffclv = this.itemsSerializer.vccpr(reader.ReadSubtree());
                            this.uugem(reader, "Items");
                            break;
                        case "MessageDisposition":
                            text = reader.ReadContentAsString();
                            target.nozco = gdjsa.ttzjd(text);
                            // In this method ageiz is set only here, right after nozco is stored.
                            // If gdjsa.ttzjd throws, the flag is not set.
                            target.ageiz = true;
                            break;
                        case "SendMeetingInvitations":
                            {
                                string invitationsText = reader.ReadContentAsString();
                                target.ahcon = mbhag.pmpfv(invitationsText);
                                // The same pairing applies: qlfon becomes true after ahcon is
                                // stored, and it stays untouched if mbhag.pmpfv throws.
                                target.qlfon = true;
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
