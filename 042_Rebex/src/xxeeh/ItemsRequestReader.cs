/*
 * Fills a kobqx request from XML. Each Item child of Items is parsed by an ezucx reader into an
 * hauvh, and the results are kept in document order as an array in dgngw. Any other element or
 * attribute goes to the shared szlxy reader through frfzl. GetInstance asks ishkr for an existing
 * instance and creates one only when none is returned.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace xxeeh
{
    internal class ItemsRequestReader : qcrqy<kobqx>
    {

        private szlxy baseReader;
        private ezucx itemReader;

        public static ItemsRequestReader GetInstance(string elementName)
        {
            ItemsRequestReader instance = ishkr.iscur<ItemsRequestReader>(elementName);
            if (instance == null) {
                instance = new ItemsRequestReader(elementName);
                ishkr.tznpd(instance);
            }
            return instance;
        }
        public ItemsRequestReader(string elementName) : base (elementName)
        {


            baseReader = szlxy.lyuhc(null);                    
        }

        public override void mtkvd(XmlReader reader, kobqx request)
        {
            bool hasContent = gzoxv(reader);
            if (hasContent) {
                mpjoc(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    // The subtree reader is limited to Items and its descendants, so the inner
                    // loop ends at its end tag.
                    if (reader.LocalName == "Items") {
                        XmlReader itemsReader = reader.ReadSubtree();
                        var items = new List<hauvh>();
                        while (qrwkp(itemsReader)) {
                            if (reader.NodeType == XmlNodeType.Element) {
                                // A fresh ezucx reader is obtained for each Item. Children with
                                // other names add nothing.
                                if (itemsReader.LocalName == "Item") {
                                    itemReader = ezucx.zcuju("Item");
                                    items.Add(itemReader.psqsz(itemsReader.ReadSubtree()));
                                    jkkwj(reader, "Item");
                                }
                            }

                            // mpjoc runs on the subtree reader once per inner iteration, matched
                            // or not.
                            mpjoc(itemsReader);
                        }

                        // An empty Items gives a zero-length array, and a repeated Items
                        // overwrites dgngw.
                        request.dgngw = items.ToArray();
                    } else {
                        // Nodes other than Items are passed to szlxy.frfzl with this request.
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
