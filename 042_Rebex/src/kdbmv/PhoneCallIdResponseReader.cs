/*
 * Reads a response element into an fykbu message. A PhoneCallId child is read by PhoneCallIdReader
 * over a subtree and stored in iwanz. Anything else goes to a zhxsz reader built in the
 * constructor, which shares the same message. GetReader shares readers per element name through
 * kyvmi.
 */
namespace kdbmv {
    using System;
    using System.Xml;
    
    internal class PhoneCallIdResponseReader : wmkpm<fykbu> {
        
        private zhxsz baseReader;
        
        /// <summary>
        /// Refetched through PhoneCallIdReader.GetReader on each PhoneCallId element, unlike
        /// baseReader, which is built once.
        /// </summary>
        private PhoneCallIdReader phoneCallIdReader;
        
        public static PhoneCallIdResponseReader GetReader(string elementName) {
            PhoneCallIdResponseReader reader = kyvmi.pzgoh<PhoneCallIdResponseReader>(elementName);
            if (reader == null) {
                reader = new PhoneCallIdResponseReader(elementName);
                kyvmi.dzxae(reader);
            }
            return reader;
        }
        
        public PhoneCallIdResponseReader(string elementName) : 
                base(elementName) {
            baseReader = zhxsz.jhuyf(null);
        }
        
        public override void acrsd(XmlReader reader, fykbu message) {
            if (jxunj(reader)) {
                yvdwq(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    if (reader.LocalName == "PhoneCallId") {
                        phoneCallIdReader = PhoneCallIdReader.GetReader("PhoneCallId");
                        // The subtree keeps PhoneCallIdReader inside this element. A second
                        // PhoneCallId element replaces iwanz rather than adding to it.
                        message.iwanz = phoneCallIdReader.weocm(reader.ReadSubtree());
                        fwmup(reader, "PhoneCallId");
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
