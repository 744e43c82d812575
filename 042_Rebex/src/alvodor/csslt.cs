/*
 * Reads a field path (FieldURI, ExtendedFieldURI or IndexedFieldURI) into the xksbq member of an
 * rhecl target. lvzrg is not an override. rkjkx and zrgke get an instance through yovhh(null) and
 * pass it every element or attribute node they meet. Each matched element is parsed by the
 * serializer for its name over ReadSubtree, and uugem is then called with that same name.
 */
using Rebex;
using System.Xml.Serialization;
using System.Xml.Schema;
using System;
using System.Xml;

namespace alvodor {
    internal class csslt : hzbur {
        private xpeuc indexedFieldUriSerializer;

        private tvqub extendedFieldUriSerializer;

        private dbhcc fieldUriSerializer;

        /// <summary>
        /// Returns whatever nddso.peips gives for the name. Only when that is null is a new
        /// instance built and passed to nddso.qovip before it is returned.
        /// </summary>
        public static csslt yovhh(string elementName) {
            csslt instance = nddso.peips<csslt>(elementName);
            if (instance == null) {
                instance = new csslt(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }

        public csslt(string elementName) : 
                base(elementName) {
        }

        /// <summary>
        /// All three cases write the same member, so if more than one path element appears, the
        /// last one read wins. Nodes with other names leave target unchanged.
        /// </summary>
        public void lvzrg(System.Xml.XmlReader reader, rhecl target) {
            if (qqgqu(reader)) {
                uzcoh(reader);
            }
            do  {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    switch (reader.LocalName) {
                        case "IndexedFieldURI":
                            indexedFieldUriSerializer = xpeuc.khidr("IndexedFieldURI");
                            target.xksbq = indexedFieldUriSerializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "IndexedFieldURI");
                            break;
                        case "ExtendedFieldURI":
                            extendedFieldUriSerializer = tvqub.rzlps("ExtendedFieldURI");
                            target.xksbq = extendedFieldUriSerializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "ExtendedFieldURI");
                            break;
                        case "FieldURI":
                            fieldUriSerializer = dbhcc.sqdbo("FieldURI");
                            target.xksbq = fieldUriSerializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "FieldURI");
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
