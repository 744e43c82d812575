/*
 * Fills an aguhd with a StandardGroupBy value, converted by iztnk.effpc. Every other name is
 * passed to the shared ejqny reader, which handles Order.
 */
using System.Xml.Serialization;
using System.Xml.Schema;
using System;
using System.Xml;

namespace alvodor {
    internal class xiycv : loqhh<aguhd> {
        /// <summary>
        /// Obtained once in the constructor with a null element name. aguhd must convert to xnmir
        /// for the call in the default branch.
        /// </summary>
        private ejqny orderReader;

        /// <summary>
        /// Returns the instance nddso.peips finds for the name, or a newly built one registered
        /// through nddso.qovip.
        /// </summary>
        public static xiycv liqvr(string elementName) {
            xiycv instance = nddso.peips<xiycv>(elementName);
            if (instance == null) {
                instance = new xiycv(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }

        public xiycv(string elementName) : 
                base(elementName) {
            orderReader = ejqny.gbvjm(null);
        }

        public override void uyzam(System.Xml.XmlReader reader, aguhd target) {
            if (qqgqu(reader)) {
                uzcoh(reader);
            }
            do  {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    switch (reader.LocalName) {
                        // An empty <StandardGroupBy/> leaves qwyfk unchanged. Otherwise Read moves
                        // to the child text node, and its Value is converted.
                        case "StandardGroupBy":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string groupByValue;
                                groupByValue = reader.Value;
                                target.qwyfk = iztnk.effpc(groupByValue);
                            }
                            break;
                        default:
                            orderReader.rwrkc(reader, target);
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
