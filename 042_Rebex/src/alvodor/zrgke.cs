/*
 * Fills a doalq with a field path by passing every element and attribute node to a csslt reader
 * obtained once with yovhh(null). doalq must convert to rhecl, whose xksbq member csslt sets.
 * kjwbj uses this reader for names outside its item cases, and wtysl collects doalq values from
 * several serializers.
 */
using System.Xml.Serialization;
using System.Xml.Schema;
using System;
using System.Xml;

namespace alvodor {
    internal class zrgke : loqhh<doalq> {
        private csslt pathReader;

        /// <summary>
        /// Returns the nddso.peips result for the name, building and registering a new instance
        /// only when that is null.
        /// </summary>
        public static zrgke rusum(string elementName) {
            zrgke instance = nddso.peips<zrgke>(elementName);
            if (instance == null) {
                instance = new zrgke(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }

        public zrgke(string elementName) : 
                base(elementName) {
            pathReader = csslt.yovhh(null);
        }

        public override void uyzam(System.Xml.XmlReader reader, doalq target) {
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
