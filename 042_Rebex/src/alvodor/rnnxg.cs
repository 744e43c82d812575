/*
 * Fills an xxkio from a shape element. BaseShape text becomes coird via embmq.cixtx, and the path
 * children of AdditionalProperties become the yqtjs array pqwug. It works like dsaey except for
 * the target type and members, and an explicit Path case that collects nothing.
 */
using Rebex;
using System.Xml.Serialization;
using System.Xml.Schema;
using System;
using System.Xml;

namespace alvodor {
    internal class rnnxg : loqhh<xxkio> {
        private dbhcc fieldUriSerializer;

        private tvqub extendedFieldUriSerializer;

        private xpeuc indexedFieldUriSerializer;

        private kuuin pathSerializer;

        /// <summary>
        /// Returns the nddso.peips result for the name, creating and registering a new instance
        /// only when that is null.
        /// </summary>
        public static rnnxg osdzu(string elementName) {
            rnnxg instance = nddso.peips<rnnxg>(elementName);
            if (instance == null) {
                instance = new rnnxg(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }

        public rnnxg(string elementName) : 
                base(elementName) {
        }

        /// <summary>
        /// Unrecognized names at the outer level are skipped, leaving the target's members as they
        /// were.
        /// </summary>
        public override void uyzam(System.Xml.XmlReader reader, xxkio target) {
            if (qqgqu(reader)) {
                uzcoh(reader);
            }
            do  {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    switch (reader.LocalName) {
                        // An empty <BaseShape/> leaves coird unchanged. Otherwise Read steps onto
                        // the text node, whose Value is converted.
                        case "BaseShape":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string baseShapeValue;
                                baseShapeValue = reader.Value;
                                target.coird = embmq.cixtx(baseShapeValue);
                            }
                            break;
                        // The subtree reader confines the inner loop to AdditionalProperties and
                        // its descendants. stmtu controls how long the loop runs, and uzcoh is
                        // called on the subtree reader after every pass.
                        case "AdditionalProperties":
                            System.Xml.XmlReader propertiesReader;
                            propertiesReader = reader.ReadSubtree();
                            System.Collections.Generic.List<yqtjs> properties;
                            properties = new System.Collections.Generic.List<yqtjs>();
                            for (; stmtu(propertiesReader); ) {
                                if ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                    switch (propertiesReader.LocalName) {
                                        // A Path element matches this case but adds nothing, so
                                        // <Path/><FieldURI/> yields a one-item array; the loop
                                        // then moves on through uzcoh.
                                        case "Path":
                                            break;
                                        // Each recognized entry is parsed over its own subtree and
                                        // cast to yqtjs. An InvalidCastException follows if a
                                        // serializer returns some other type.
                                        case "FieldURI":
                                            fieldUriSerializer = dbhcc.sqdbo("FieldURI");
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
                            // pqwug is replaced by a new array on each AdditionalProperties
                            // element, empty if nothing was recognized.
                            target.pqwug = properties.ToArray();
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
