/*
 * Fills a wzfju from three named boolean values, ResetCache, ReturnHighlightTerms and
 * ReturnDeletedItems, and from the text content, which becomes akmvu.
 */
using Rebex;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;
using System;

namespace alvodor {
    internal class msbqu : loqhh<wzfju> {
        public static msbqu wzisz(string elementName) {
            msbqu instance = nddso.peips<msbqu>(elementName);
            if (instance == null) {
                instance = new msbqu(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }

        public msbqu(string elementName) : 
                base(elementName) {
        }

        public override void uyzam(System.Xml.XmlReader reader, wzfju target) {
            if (qqgqu(reader)) {
                uzcoh(reader);
            }
            do  {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    switch (reader.LocalName) {
                        // ReadContentAsBoolean follows XML boolean rules, so "true", "false", "1"
                        // and "0" are accepted. Each value's companion flag (ckppg, sjlay, jzkey)
                        // is set only after a successful read.
                        case "ResetCache":
                            target.lvzva = reader.ReadContentAsBoolean();
                            target.ckppg = true;
                            break;
                        case "ReturnHighlightTerms":
                            target.hkpnh = reader.ReadContentAsBoolean();
                            target.sjlay = true;
                            break;
                        case "ReturnDeletedItems":
                            target.wvkka = reader.ReadContentAsBoolean();
                            target.jzkey = true;
                            break;
                    }
                }
                // The text check sits outside the name switch, so any text node reached by the
                // loop sets akmvu. With several text nodes, the last one wins.
                if ((reader.NodeType == System.Xml.XmlNodeType.Text)) {
                    target.akmvu = reader.Value;
                }
                if (ibdvv) {
                    uzcoh(reader);
                }
            }
            while (ovvrv(reader));
        }
    }
}
