/*
 * Fills a vvdoc from XML: one of three id forms becomes mhmuq, and the Updates children become the
 * doalq array bepds. Each update is parsed by the serializer for its element name: SetItemField by
 * ogowg, AppendToItemField by kjwbj and DeleteItemField by idsyr. Each result is cast to doalq.
 * kjwbj in turn delegates path reading through zrgke to csslt.
 */
using System.Xml.Serialization;
using System.Xml.Schema;
using System;
using System.Xml;

namespace alvodor {
    internal class wtysl : loqhh<vvdoc> {
        /// <summary>
        /// The three id serializers all feed mhmuq, and each is refetched through its factory every
        /// time its element appears.
        /// </summary>
        private eeeik itemIdSerializer;

        private migmi recurringMasterItemIdSerializer;

        private kmpqe occurrenceItemIdSerializer;

        private ogowg setItemFieldSerializer;

        private kjwbj appendToItemFieldSerializer;

        private idsyr deleteItemFieldSerializer;

        /// <summary>
        /// Looks the name up with nddso.peips and constructs and registers a new instance only if
        /// nothing comes back.
        /// </summary>
        public static wtysl sugga(string elementName) {
            wtysl instance = nddso.peips<wtysl>(elementName);
            if (instance == null) {
                instance = new wtysl(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }

        public wtysl(string elementName) : 
                base(elementName) {
        }

        public override void uyzam(System.Xml.XmlReader reader, vvdoc target) {
            if (qqgqu(reader)) {
                uzcoh(reader);
            }
            do  {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    switch (reader.LocalName) {
                        // ItemId, RecurringMasterItemId and OccurrenceItemId are alternatives for
                        // the same member. If more than one appears, the last one parsed replaces
                        // the others.
                        case "ItemId":
                            itemIdSerializer = eeeik.vkrdm("ItemId");
                            target.mhmuq = itemIdSerializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "ItemId");
                            break;
                        case "RecurringMasterItemId":
                            recurringMasterItemIdSerializer = migmi.uwary("RecurringMasterItemId");
                            target.mhmuq = recurringMasterItemIdSerializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "RecurringMasterItemId");
                            break;
                        case "OccurrenceItemId":
                            occurrenceItemIdSerializer = kmpqe.jogzu("OccurrenceItemId");
                            target.mhmuq = occurrenceItemIdSerializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "OccurrenceItemId");
                            break;
                        // The Updates subtree bounds the inner loop, and updates keep document
                        // order. <SetItemField/><DeleteItemField/> gives an array whose first
                        // element came from ogowg and whose second came from idsyr.
                        case "Updates":
                            System.Xml.XmlReader updatesReader;
                            updatesReader = reader.ReadSubtree();
                            System.Collections.Generic.List<doalq> updates;
                            updates = new System.Collections.Generic.List<doalq>();
                            // stmtu decides whether another pass runs on the subtree reader, and
                            // uzcoh is called on it after each pass, whether or not a name
                            // matched.
                            for (; stmtu(updatesReader); ) {
                                if ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                    switch (updatesReader.LocalName) {
                                        case "SetItemField":
                                            setItemFieldSerializer = ogowg.scstm("SetItemField");
                                            // The cast to doalq throws InvalidCastException if a
                                            // serializer's vccpr returns something that is not a
                                            // doalq.
                                            updates.Add(((doalq)(setItemFieldSerializer.vccpr(updatesReader.ReadSubtree()))));
                                            uugem(reader, "SetItemField");
                                            break;
                                        case "AppendToItemField":
                                            appendToItemFieldSerializer = kjwbj.adozk("AppendToItemField");
                                            updates.Add(((doalq)(appendToItemFieldSerializer.vccpr(updatesReader.ReadSubtree()))));
                                            uugem(reader, "AppendToItemField");
                                            break;
                                        case "DeleteItemField":
                                            deleteItemFieldSerializer = idsyr.hrvbx("DeleteItemField");
                                            updates.Add(((doalq)(deleteItemFieldSerializer.vccpr(updatesReader.ReadSubtree()))));
                                            uugem(reader, "DeleteItemField");
                                            break;
                                    }
                                }
                                uzcoh(updatesReader);
                            }
                            // bepds gets a fresh array each time Updates appears. An Updates
                            // element with no recognized child gives an empty array.
                            target.bepds = updates.ToArray();
                            break;
                    }
                }
                if (ibdvv) {
                    uzcoh(reader);
                }
            }
            while (ovvrv(reader));
        }
    }
}
