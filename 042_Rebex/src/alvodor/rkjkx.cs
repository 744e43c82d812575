/*
 * Fills an rwnzz with a field path by passing every element and attribute node, whatever its name,
 * to the csslt reader obtained once in the constructor. The switch has only a default branch, so
 * the target must convert to rhecl and receives its path in xksbq.
 */
using Rebex;
using System.Xml.Serialization;
using System.Xml.Schema;
using System;
using System.Xml;

namespace alvodor {
    internal class rkjkx : loqhh<rwnzz> {
        private csslt pathReader;

        public static rkjkx uctnw(string elementName) {
            rkjkx instance = nddso.peips<rkjkx>(elementName);
            if (instance == null) {
                instance = new rkjkx(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }

        public rkjkx(string elementName) : 
                base(elementName) {
            // null is the element name given to both the lookup and the constructor of the csslt
            // reader.
            pathReader = csslt.yovhh(null);
        }

        public override void uyzam(System.Xml.XmlReader reader, rwnzz target) {
            if (qqgqu(reader)) {
                uzcoh(reader);
            }
            do  {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    switch (reader.LocalName) {
                        default:
                            pathReader.lvzrg(reader, target);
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
