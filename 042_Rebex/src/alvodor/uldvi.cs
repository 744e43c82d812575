/*
 * Fills a bhrck object from XML. akssj returns the instance nddso holds for a name, creating and
 * registering one on a miss. uyzam reads ItemShape through an lpkcn serializer into jmcoy. It
 * gathers the ItemIds children into the zzmzq array qsupm, choosing one of four serializers by
 * child name: OccurrenceItemId, RecurringMasterItemId, RecurringMasterItemIdRanges or ItemId.
 * Other element or attribute names go to the udmmu serializer's dlrkl.
 */
namespace alvodor
{
    using ewmod;
using System;
    using System.Xml;
    using System.Collections.Generic;
    
    
    internal class uldvi : loqhh<bhrck> {
        
        public static uldvi akssj(string name) {
            uldvi instance = nddso.peips<uldvi>(name);
            if ((instance == null)) {
                instance = new uldvi(name);
                nddso.qovip(instance);
            }
            return instance;
        }
        
        private udmmu baseSerializer;
        
        private lpkcn itemShapeSerializer;
        
        private kmpqe occurrenceItemIdSerializer;
        
        private migmi recurringMasterItemIdSerializer;
        
        private jmecd recurringMasterItemIdRangesSerializer;
        
        private eeeik itemIdSerializer;
        
        public uldvi(string name) : 
                base(name) {
            this.baseSerializer = udmmu.nxekt(null);
        }
        
        public override void uyzam(XmlReader reader, bhrck target) {
            if (this.qqgqu(reader)) {
                this.uzcoh(reader);
            }
            do {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute))) {
                    XmlReader idsReader;
                    List<zzmzq> ids;
                    switch (reader.LocalName) {
                        case "ItemShape":
                            this.itemShapeSerializer = lpkcn.whwvd("ItemShape");
                            // The lpkcn serializer sees only ItemShape and its descendants. A
                            // second ItemShape overwrites jmcoy.
                            target.jmcoy = this.itemShapeSerializer.vccpr(reader.ReadSubtree());
                            this.uugem(reader, "ItemShape");
                            break;
                        case "ItemIds":
                            // ReadSubtree limits the inner loop to ItemIds and its descendants.
                            // The outer reader must not be moved until that reader is done with.
                            idsReader = reader.ReadSubtree();
                            ids = new List<zzmzq>();
                            for (
                            ; (this.stmtu(idsReader) == true); 
                            ) {
                                if ((reader.NodeType == XmlNodeType.Element)) {
                                    string childName;
                                    if ((((childName = idsReader.LocalName)) 
                                                != null)) {
                                        // All four id kinds share one list, kept in document
                                        // order: ItemId, OccurrenceItemId, ItemId yields three
                                        // entries in that order. Each result is cast to zzmzq, so
                                        // an object of another type throws InvalidCastException.
                                        // Children with unlisted names are left out.
                                        switch (childName) {
                                            case "OccurrenceItemId":
                                                this.occurrenceItemIdSerializer = kmpqe.jogzu("OccurrenceItemId");
                                                ids.Add(((zzmzq)(this.occurrenceItemIdSerializer.vccpr(idsReader.ReadSubtree()))));
                                                this.uugem(reader, "OccurrenceItemId");
                                                break;
                                            case "RecurringMasterItemId":
                                                this.recurringMasterItemIdSerializer = migmi.uwary("RecurringMasterItemId");
                                                ids.Add(((zzmzq)(this.recurringMasterItemIdSerializer.vccpr(idsReader.ReadSubtree()))));
                                                this.uugem(reader, "RecurringMasterItemId");
                                                break;
                                            case "RecurringMasterItemIdRanges":
                                                this.recurringMasterItemIdRangesSerializer = jmecd.npuce("RecurringMasterItemIdRanges");
                                                ids.Add(((zzmzq)(this.recurringMasterItemIdRangesSerializer.vccpr(idsReader.ReadSubtree()))));
                                                this.uugem(reader, "RecurringMasterItemIdRanges");
                                                break;
                                            case "ItemId":
                                                this.itemIdSerializer = eeeik.vkrdm("ItemId");
                                                ids.Add(((zzmzq)(this.itemIdSerializer.vccpr(idsReader.ReadSubtree()))));
                                                this.uugem(reader, "ItemId");
                                                break;
                                        }
                                    }
                                }
                                this.uzcoh(idsReader);
                            }
                            // A fresh list per ItemIds means an element with no recognized
                            // children stores a zero-length array, not null. A later ItemIds
                            // replaces the earlier array.
                            target.qsupm = ids.ToArray();
                            break;
                        default:
                            // Any name not matched, attributes included, goes to udmmu.dlrkl with
                            // the same target object.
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
