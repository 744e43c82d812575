/*
 * Fills a bjwcx with a path in hoyzv, an AggregateOn result in uvkda, and an Order value through
 * ejqny. Names not handled here go to the shared ejqny reader, which acts only on Order; anything
 * else is dropped.
 */
using Rebex;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;
using System;

namespace alvodor {
    internal class psmto : loqhh<bjwcx> {
        /// <summary>
        /// Obtained once in the constructor via ejqny.gbvjm(null) and reused for every unmatched
        /// node.
        /// </summary>
        private ejqny orderReader;

        private dbhcc fieldUriSerializer;

        private tvqub extendedFieldUriSerializer;

        private xpeuc indexedFieldUriSerializer;

        private insdk aggregateOnSerializer;

        public static psmto aogng(string elementName) {
            psmto instance = nddso.peips<psmto>(elementName);
            if (instance == null) {
                instance = new psmto(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }

        public psmto(string elementName) : 
                base(elementName) {
            orderReader = ejqny.gbvjm(null);
        }

        public override void uyzam(System.Xml.XmlReader reader, bjwcx target) {
            if (qqgqu(reader)) {
                uzcoh(reader);
            }
            do  {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    switch (reader.LocalName) {
                        // The three path cases share hoyzv, and the last one read is kept.
                        case "FieldURI":
                            fieldUriSerializer = dbhcc.sqdbo("FieldURI");
                            target.hoyzv = fieldUriSerializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "FieldURI");
                            break;
                        case "ExtendedFieldURI":
                            extendedFieldUriSerializer = tvqub.rzlps("ExtendedFieldURI");
                            target.hoyzv = extendedFieldUriSerializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "ExtendedFieldURI");
                            break;
                        case "IndexedFieldURI":
                            indexedFieldUriSerializer = xpeuc.khidr("IndexedFieldURI");
                            target.hoyzv = indexedFieldUriSerializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "IndexedFieldURI");
                            break;
                        // AggregateOn is parsed by an insdk instance fetched with this element
                        // name. insdk handles the path and the Aggregate value inside it.
                        case "AggregateOn":
                            aggregateOnSerializer = insdk.taazv("AggregateOn");
                            target.uvkda = aggregateOnSerializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "AggregateOn");
                            break;
                        // bjwcx is passed where rwrkc expects an xnmir, so it must convert to that
                        // type. An attribute named Order also arrives here, because the loop
                        // accepts attribute nodes.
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
