/*
 * Fills an ebrjz object from XML. ktaec returns the instance nddso holds under a name, building
 * and registering one on a miss. uyzam switches on each element or attribute name. ItemId becomes
 * a single value in utziz. Updates becomes the doalq array zlkod, built from AppendToItemField,
 * DeleteItemField and SetItemField children. Attachments becomes the nzpsk array ckzhp, built from
 * ItemAttachment and FileAttachment children. Every other name goes to the udmmu serializer's
 * dlrkl.
 */
namespace alvodor
{
    using ewmod;
using System;
    using System.Xml;
    using System.Collections.Generic;
    
    
    internal class nvfyt : loqhh<ebrjz> {
        
        public static nvfyt ktaec(string name) {
            nvfyt instance = nddso.peips<nvfyt>(name);
            if ((instance == null)) {
                instance = new nvfyt(name);
                nddso.qovip(instance);
            }
            return instance;
        }
        
        private udmmu baseSerializer;
        
        /// <summary>
        /// Like the serializer fields after it, this one is set from its factory each time the
        /// matching element is met, just before vccpr is called. Nothing needs to set it in
        /// advance.
        /// </summary>
        private eeeik itemIdSerializer;
        
        private kjwbj appendToItemFieldSerializer;
        
        private idsyr deleteItemFieldSerializer;
        
        private ogowg setItemFieldSerializer;
        
        private pmktl itemAttachmentSerializer;
        
        private guvzv fileAttachmentSerializer;
        
        public nvfyt(string name) : 
                base(name) {
            this.baseSerializer = udmmu.nxekt(null);
        }
        
        public override void uyzam(XmlReader reader, ebrjz target) {
            if (this.qqgqu(reader)) {
                this.uzcoh(reader);
            }
            do {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute))) {
                    XmlReader updatesReader;
                    List<doalq> updates;
                    XmlReader attachmentsReader;
                    List<nzpsk> attachments;
                    string text;
                    switch (reader.LocalName) {
                        case "ItemId":
                            this.itemIdSerializer = eeeik.vkrdm("ItemId");
                            // vccpr gets a reader limited to ItemId and its contents. A repeated
                            // ItemId overwrites utziz.
                            target.utziz = this.itemIdSerializer.vccpr(reader.ReadSubtree());
                            this.uugem(reader, "ItemId");
                            break;
                        case "Updates":
                            // ReadSubtree keeps the inner loop inside Updates, so its children
                            // cannot be mistaken for siblings of Updates.
                            updatesReader = reader.ReadSubtree();
                            updates = new List<doalq>();
                            for (
                            ; (this.stmtu(updatesReader) == true); 
                            ) {
                                if ((reader.NodeType == XmlNodeType.Element)) {
                                    string childName;
                                    if ((((childName = updatesReader.LocalName)) 
                                                != null)) {
                                        // The three update kinds share one list in the order they
                                        // appear. For example, SetItemField, DeleteItemField,
                                        // SetItemField yields three entries in that order. An
                                        // unrecognized child is skipped, not stored. Each result
                                        // is cast to doalq, which throws InvalidCastException if
                                        // the object is of another type.
                                        switch (childName) {
                                            case "AppendToItemField":
                                                this.appendToItemFieldSerializer = kjwbj.adozk("AppendToItemField");
                                                updates.Add(((doalq)(this.appendToItemFieldSerializer.vccpr(updatesReader.ReadSubtree()))));
                                                this.uugem(reader, "AppendToItemField");
                                                break;
                                            case "DeleteItemField":
                                                this.deleteItemFieldSerializer = idsyr.hrvbx("DeleteItemField");
                                                updates.Add(((doalq)(this.deleteItemFieldSerializer.vccpr(updatesReader.ReadSubtree()))));
                                                this.uugem(reader, "DeleteItemField");
                                                break;
                                            case "SetItemField":
                                                this.setItemFieldSerializer = ogowg.scstm("SetItemField");
                                                updates.Add(((doalq)(this.setItemFieldSerializer.vccpr(updatesReader.ReadSubtree()))));
                                                this.uugem(reader, "SetItemField");
                                                break;
                                        }
                                    }
                                }
                                this.uzcoh(updatesReader);
                            }
                            // The list is built fresh for each Updates element. No recognized
                            // children gives a zero-length array, never null, and a second Updates
                            // element replaces the first array.
                            target.zlkod = updates.ToArray();
                            break;
                        case "Attachments":
                            // Attachments gets its own subtree reader, separate from the one used
                            // for Updates, so each list is read only from its own element.
                            attachmentsReader = reader.ReadSubtree();
                            attachments = new List<nzpsk>();
                            for (
                            ; (this.stmtu(attachmentsReader) == true); 
                            ) {
                                if ((reader.NodeType == XmlNodeType.Element)) {
                                    string childName;
                                    if ((((childName = attachmentsReader.LocalName)) 
                                                != null)) {
                                        // ItemAttachment and FileAttachment entries are kept
                                        // interleaved in document order in one nzpsk list.
                                        // Anything else inside Attachments is skipped, and each
                                        // kept result is cast to nzpsk.
                                        switch (childName) {
                                            case "ItemAttachment":
                                                this.itemAttachmentSerializer = pmktl.foxbf("ItemAttachment");
                                                attachments.Add(((nzpsk)(this.itemAttachmentSerializer.vccpr(attachmentsReader.ReadSubtree()))));
                                                this.uugem(reader, "ItemAttachment");
                                                break;
                                            case "FileAttachment":
                                                this.fileAttachmentSerializer = guvzv.krupy("FileAttachment");
                                                attachments.Add(((nzpsk)(this.fileAttachmentSerializer.vccpr(attachmentsReader.ReadSubtree()))));
                                                this.uugem(reader, "FileAttachment");
                                                break;
                                        }
                                    }
                                }
                                this.uzcoh(attachmentsReader);
                            }
                            // The same rule as for Updates applies: an empty Attachments stores a
                            // zero-length array, and a repeated one replaces the earlier array.
                            target.ckzhp = attachments.ToArray();
                            break;
                        case "MakeItemImmutable":
                            // An empty element leaves both fields untouched, so the paired flag
                            // stays false. XmlConvert.ToBoolean takes "true", "false", "1" and "0"
                            // in any case; other text throws FormatException.
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                text = reader.Value;
                                target.pzwun = XmlConvert.ToBoolean(text.ToLowerInvariant());
                                target.qeobu = true;
                            }
                            break;
                        default:
                            // Names outside this switch, attributes included, go to udmmu.dlrkl
                            // with the same target object.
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
