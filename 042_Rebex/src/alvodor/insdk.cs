/*
 * Fills an lrcgq from an aggregation element: one of the three path kinds goes into bojke, and an
 * Aggregate value goes into ycpkd. psmto gets an instance via taazv("AggregateOn") and calls its
 * vccpr on that element's subtree.
 */
using Rebex;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;
using System;

namespace alvodor {
    internal class insdk : loqhh<lrcgq> {
        private tvqub extendedFieldUriSerializer;

        private xpeuc indexedFieldUriSerializer;

        private dbhcc fieldUriSerializer;

        /// <summary>
        /// Same lookup-or-create step as the other readers here, keyed by element name.
        /// </summary>
        public static insdk taazv(string elementName) {
            insdk instance = nddso.peips<insdk>(elementName);
            if (instance == null) {
                instance = new insdk(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }

        public insdk(string elementName) : 
                base(elementName) {
        }

        /// <summary>
        /// Unrecognized names are ignored and nothing is set for them, so input without Aggregate
        /// leaves ycpkd at whatever the target already held.
        /// </summary>
        public override void uyzam(System.Xml.XmlReader reader, lrcgq target) {
            if (qqgqu(reader)) {
                uzcoh(reader);
            }
            do  {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    switch (reader.LocalName) {
                        // The three path cases share bojke, so if several appear, the last one
                        // parsed is kept.
                        case "ExtendedFieldURI":
                            extendedFieldUriSerializer = tvqub.rzlps("ExtendedFieldURI");
                            target.bojke = extendedFieldUriSerializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "ExtendedFieldURI");
                            break;
                        case "IndexedFieldURI":
                            indexedFieldUriSerializer = xpeuc.khidr("IndexedFieldURI");
                            target.bojke = indexedFieldUriSerializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "IndexedFieldURI");
                            break;
                        case "FieldURI":
                            fieldUriSerializer = dbhcc.sqdbo("FieldURI");
                            target.bojke = fieldUriSerializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "FieldURI");
                            break;
                        // Aggregate is matched on attribute nodes as well as elements. On an
                        // attribute, ReadContentAsString yields its value, which ikpms.gujwq
                        // converts.
                        case "Aggregate":
                            string aggregateValue;
                            aggregateValue = reader.ReadContentAsString();
                            target.ycpkd = ikpms.gujwq(aggregateValue);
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
