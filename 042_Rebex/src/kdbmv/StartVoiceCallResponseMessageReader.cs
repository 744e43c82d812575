/*
 * Reads a response element into an oxbpb message. A PhoneCallInformation child is parsed by
 * PhoneCallInformationReader over a subtree and stored in uwhhs. Every other element or attribute
 * goes, with the same message, to a zhxsz reader created in the constructor. GetReader shares one
 * instance per element name through kyvmi.
 */
namespace kdbmv {
    using System;
    using System.Xml;
    
    internal class StartVoiceCallResponseMessageReader : wmkpm<oxbpb> {
        
        private zhxsz baseReader;
        
        /// <summary>
        /// Refetched on each PhoneCallInformation element, so it holds the last reader used.
        /// </summary>
        private PhoneCallInformationReader phoneCallInformationReader;
        
        public static StartVoiceCallResponseMessageReader GetReader(string elementName) {
            StartVoiceCallResponseMessageReader reader = kyvmi.pzgoh<StartVoiceCallResponseMessageReader>(elementName);
            if (reader == null) {
                reader = new StartVoiceCallResponseMessageReader(elementName);
                kyvmi.dzxae(reader);
            }
            return reader;
        }
        
        public StartVoiceCallResponseMessageReader(string elementName) : 
                base(elementName) {
            baseReader = zhxsz.jhuyf(null);
        }
        
        public override void acrsd(XmlReader reader, oxbpb message) {
            if (jxunj(reader)) {
                yvdwq(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    if (reader.LocalName == "PhoneCallInformation") {
                        phoneCallInformationReader = PhoneCallInformationReader.GetReader("PhoneCallInformation");
                        // The subtree keeps PhoneCallInformationReader inside this element. A
                        // second PhoneCallInformation element overwrites uwhhs with its own
                        // result.
                        message.uwhhs = phoneCallInformationReader.weocm(reader.ReadSubtree());
                        fwmup(reader, "PhoneCallInformation");
                    }
                    else {
                        baseReader.acrsd(reader, message);
                    }
                }
                if (yqwke) {
                    yvdwq(reader);
                }
            } while (mnarx(reader));
        }
    }
}
