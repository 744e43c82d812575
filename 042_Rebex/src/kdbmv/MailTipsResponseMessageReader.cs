/*
 * Reads a response element into a dihov message. A MailTips child is parsed by an hevap reader and
 * stored in xqlwa. Every other element or attribute is passed, with the same message, to a zhxsz
 * reader built once per instance. GetReader shares one instance per element name through kyvmi.
 */
namespace kdbmv {
    using System;
    using System.Xml;
    
    internal class MailTipsResponseMessageReader : wmkpm<dihov> {
        
        private zhxsz baseReader;

        private hevap mailTipsReader;
        
        public static MailTipsResponseMessageReader GetReader(string elementName) {
            MailTipsResponseMessageReader reader = kyvmi.pzgoh<MailTipsResponseMessageReader>(elementName);
            if (reader == null) {
                reader = new MailTipsResponseMessageReader(elementName);
                kyvmi.dzxae(reader);
            }
            return reader;
        }
        
        public MailTipsResponseMessageReader(string elementName) : 
                base(elementName) {
            baseReader = zhxsz.jhuyf(null);
        }
        
        public override void acrsd(XmlReader reader, dihov message) {
            if (jxunj(reader)) {
                yvdwq(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    if (reader.LocalName == "MailTips") {
                        mailTipsReader = hevap.zzrge("MailTips");
                        // ReadSubtree limits the hevap reader to the MailTips element. A repeated
                        // MailTips element overwrites xqlwa with the later result.
                        message.xqlwa = mailTipsReader.weocm(reader.ReadSubtree());
                        fwmup(reader, "MailTips");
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
