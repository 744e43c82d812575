/*
 * Fills a gdjgj request from XML. Each ItemId child of ItemIds is parsed by a wrgra reader into a
 * rollb, and the results are stored as an array in ecibr. Every other element or attribute is
 * forwarded to the shared szlxy reader through frfzl. Instances are looked up in ishkr before one
 * is created.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace xxeeh
{
    internal class ItemIdsRequestReader : qcrqy<gdjgj>
    {

        private szlxy baseReader;
        private wrgra itemIdReader;

        public static ItemIdsRequestReader GetInstance(string elementName)
        {
            ItemIdsRequestReader instance = ishkr.iscur<ItemIdsRequestReader>(elementName);
            if (instance == null) {
                instance = new ItemIdsRequestReader(elementName);
                ishkr.tznpd(instance);
            }
            return instance;
        }
        public ItemIdsRequestReader(string elementName) : base (elementName)
        {


            baseReader = szlxy.lyuhc(null);                    
        }

        public override void mtkvd(XmlReader reader, gdjgj request)
        {
            bool hasContent = gzoxv(reader);
            if (hasContent) {
                mpjoc(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    // ReadSubtree requires an element node here. The returned reader is bounded to
                    // ItemIds and its descendants.
                    if (reader.LocalName == "ItemIds") {
                        XmlReader itemIdsReader = reader.ReadSubtree();
                        var itemIds = new List<rollb>();
                        while (qrwkp(itemIdsReader)) {
                            if (reader.NodeType == XmlNodeType.Element) {
                                // Only ItemId children are parsed; any other child name is passed
                                // over without adding an entry.
                                if (itemIdsReader.LocalName == "ItemId") {
                                    itemIdReader = wrgra.sdukf("ItemId");
                                    itemIds.Add(itemIdReader.psqsz(itemIdsReader.ReadSubtree()));
                                    jkkwj(reader, "ItemId");
                                }
                            }

                            // mpjoc runs on the subtree reader after each inner iteration, whether
                            // or not an ItemId matched.
                            mpjoc(itemIdsReader);
                        }

                        // An ItemIds element with no ItemId children yields a zero-length array. A
                        // second ItemIds replaces the first.
                        request.ecibr = itemIds.ToArray();
                    } else {
                        // Any other name goes to szlxy.frfzl with the same request.
                        baseReader.frfzl(reader, request);
                    }
                }
                if (nkzhl) {
                    mpjoc(reader);
                }
            } while (tlkha(reader));
        }
    }

}
