/*
 * Fills a jegdr from a shape element. BaseShape text becomes igeur through embmq.cixtx, and the
 * children of AdditionalProperties become the yqtjs array wtasm. uyzam overrides the loqhh<jegdr>
 * member and walks the reader node by node, acting only on element and attribute nodes whose local
 * name it knows. Each property entry is parsed by the serializer matching its element name; these
 * are the same three path kinds csslt handles.
 */
using System.Xml.Serialization;
using System.Xml.Schema;
using System;
using System.Xml;

namespace alvodor {
    internal class dsaey : loqhh<jegdr> {
        private dbhcc fieldUriSerializer;

        private tvqub extendedFieldUriSerializer;

        private kuuin pathSerializer;

        private xpeuc indexedFieldUriSerializer;

        /// <summary>
        /// Looks the name up with nddso.peips and falls back to building and registering a new
        /// instance only when the lookup returns null.
        /// </summary>
        public static dsaey ajyzc(string elementName) {
            dsaey instance = nddso.peips<dsaey>(elementName);
            if (instance == null) {
                instance = new dsaey(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }

        public dsaey(string elementName) : 
                base(elementName) {
        }

        public override void uyzam(System.Xml.XmlReader reader, jegdr target) {
            if (qqgqu(reader)) {
                uzcoh(reader);
            }
            do  {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    switch (reader.LocalName) {
                        // An empty <BaseShape/> is skipped and leaves igeur as it was. Otherwise
                        // Read moves onto the child node, and its Value, the text, is converted.
                        case "BaseShape":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string baseShapeValue;
                                baseShapeValue = reader.Value;
                                target.igeur = embmq.cixtx(baseShapeValue);
                            }
                            break;
                        // ReadSubtree limits the inner loop to this element and its descendants,
                        // so nodes outside AdditionalProperties are not collected into the list.
                        case "AdditionalProperties":
                            System.Xml.XmlReader propertiesReader;
                            propertiesReader = reader.ReadSubtree();
                            System.Collections.Generic.List<yqtjs> properties;
                            properties = new System.Collections.Generic.List<yqtjs>();
                            // The loop runs while stmtu returns true for the subtree reader and
                            // calls uzcoh on it at the end of each pass. Names other than the
                            // three path kinds add nothing.
                            for (; stmtu(propertiesReader); ) {
                                if ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                    switch (propertiesReader.LocalName) {
                                        case "FieldURI":
                                            fieldUriSerializer = dbhcc.sqdbo("FieldURI");
                                            // The cast requires each serializer's vccpr result to
                                            // be a yqtjs. The list keeps document order, so
                                            // <FieldURI/><IndexedFieldURI/> gives a two-item array
                                            // in that order.
                                            properties.Add(((yqtjs)(fieldUriSerializer.vccpr(propertiesReader.ReadSubtree()))));
                                            uugem(reader, "FieldURI");
                                            break;
                                        case "ExtendedFieldURI":
                                            extendedFieldUriSerializer = tvqub.rzlps("ExtendedFieldURI");
                                            properties.Add(((yqtjs)(extendedFieldUriSerializer.vccpr(propertiesReader.ReadSubtree()))));
                                            uugem(reader, "ExtendedFieldURI");
                                            break;
                                        case "IndexedFieldURI":
                                            indexedFieldUriSerializer = xpeuc.khidr("IndexedFieldURI");
                                            properties.Add(((yqtjs)(indexedFieldUriSerializer.vccpr(propertiesReader.ReadSubtree()))));
                                            uugem(reader, "IndexedFieldURI");
                                            break;
                                    }
                                }
                                uzcoh(propertiesReader);
                            }
                            // wtasm is replaced, not merged. An AdditionalProperties element with
                            // no recognized children sets it to an empty array rather than leaving
                            // it null.
                            target.wtasm = properties.ToArray();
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
