/*
 * Passes every element and attribute it reads, together with the ykphr message, to a zhxsz reader
 * built once in the constructor, so this class handles no element names of its own. GetReader
 * shares one instance per element name through kyvmi. The loop uses jxunj, yvdwq, yqwke and mnarx
 * like the other readers.
 */
namespace kdbmv {
    using System;
    using System.Xml;
    
    internal class RecordedVoiceInformationRequestSpecEchoReader : wmkpm<ykphr> {
        
        private zhxsz baseReader;
        
        public static RecordedVoiceInformationRequestSpecEchoReader GetReader(string elementName) {
            RecordedVoiceInformationRequestSpecEchoReader reader = kyvmi.pzgoh<RecordedVoiceInformationRequestSpecEchoReader>(elementName);
            if (reader == null) {
                reader = new RecordedVoiceInformationRequestSpecEchoReader(elementName);
                kyvmi.dzxae(reader);
            }
            return reader;
        }
        
        public RecordedVoiceInformationRequestSpecEchoReader(string elementName) : 
                base(elementName) {
            // jhuyf is called with null. The same base reader serves every call to acrsd on this
            // instance.
            baseReader = zhxsz.jhuyf(null);
        }
        
        public override void acrsd(XmlReader reader, ykphr message) {
            if (jxunj(reader)) {
                yvdwq(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    baseReader.acrsd(reader, message);
                }
                if (yqwke) {
                    yvdwq(reader);
                }
            } while (mnarx(reader));
        }
    }
}
