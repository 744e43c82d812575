/*
 * Fills an rdkhw with a path in wynds and an Order value in bdwij. It handles the same path names
 * as psmto, plus Order. Unlike psmto, it reads Order itself through pkree.rqhpo rather than
 * delegating to ejqny.
 */
using Rebex;
using System.Xml.Serialization;
using System.Xml.Schema;
using System;
using System.Xml;

namespace alvodor {
    internal class khimd : loqhh<rdkhw> {
        private tvqub extendedFieldUriSerializer;

        private dbhcc fieldUriSerializer;

        private xpeuc indexedFieldUriSerializer;

        /// <summary>
        /// Returns the instance nddso.peips finds for the name, or builds one and hands it to
        /// nddso.qovip when the lookup gives null.
        /// </summary>
        public static khimd mtqjr(string elementName) {
            khimd instance = nddso.peips<khimd>(elementName);
            if (instance == null) {
                instance = new khimd(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }

        public khimd(string elementName) : 
                base(elementName) {
        }

        /// <summary>
        /// Each pass looks at the reader's current node once. Element or attribute names outside
        /// the four cases are passed over without effect.
        /// </summary>
        public override void uyzam(System.Xml.XmlReader reader, rdkhw target) {
            if (qqgqu(reader)) {
                uzcoh(reader);
            }
            do  {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    switch (reader.LocalName) {
                        // ExtendedFieldURI, FieldURI and IndexedFieldURI all assign wynds. With
                        // two of them present, the later element overwrites the earlier.
                        case "ExtendedFieldURI":
                            extendedFieldUriSerializer = tvqub.rzlps("ExtendedFieldURI");
                            target.wynds = extendedFieldUriSerializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "ExtendedFieldURI");
                            break;
                        case "FieldURI":
                            fieldUriSerializer = dbhcc.sqdbo("FieldURI");
                            target.wynds = fieldUriSerializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "FieldURI");
                            break;
                        case "IndexedFieldURI":
                            indexedFieldUriSerializer = xpeuc.khidr("IndexedFieldURI");
                            target.wynds = indexedFieldUriSerializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "IndexedFieldURI");
                            break;
                        // Order is read with ReadContentAsString, which on an attribute node
                        // returns the attribute's value.
                        case "Order":
                            string orderValue;
                            orderValue = reader.ReadContentAsString();
                            target.bdwij = pkree.rqhpo(orderValue);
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
