/*
 * Copies the text of an Id element or attribute into the nyzsy field of an ftdjq, and skips other
 * names without error. The walk uses the same loop as the other readers, with jxunj, yvdwq, yqwke
 * and mnarx controlling where it starts, advances and stops.
 */
namespace kdbmv {
    using System;
    using System.Xml;
    
    internal class PhoneCallIdReader : wmkpm<ftdjq> {
        
        public static PhoneCallIdReader GetReader(string elementName) {
            PhoneCallIdReader reader = kyvmi.pzgoh<PhoneCallIdReader>(elementName);
            if (reader == null) {
                reader = new PhoneCallIdReader(elementName);
                kyvmi.dzxae(reader);
            }
            return reader;
        }
        
        public PhoneCallIdReader(string elementName) : 
                base(elementName) {
        }
        
        public override void acrsd(XmlReader reader, ftdjq callId) {
            if (jxunj(reader)) {
                yvdwq(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    if (reader.LocalName == "Id") {
                        // If Id appears more than once, the last value read is the one kept.
                        callId.nyzsy = reader.ReadContentAsString();
                    }
                }
                if (yqwke) {
                    yvdwq(reader);
                }
            } while (mnarx(reader));
        }
    }
}
