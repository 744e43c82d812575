/*
 * Passes every element and attribute it reads, together with the wbluw message, to a zhxsz reader
 * built once in the constructor, so this class handles no element names of its own. GetReader
 * shares one instance per element name through kyvmi. The loop uses jxunj, yvdwq, yqwke and mnarx
 * like the other readers.
 */
namespace kdbmv {
    using System;
    using System.Xml;
    
    internal class RecordedVoiceInformationResponseSpecEchoReader : wmkpm<wbluw> {
        
        private zhxsz baseReader;
        
        public static RecordedVoiceInformationResponseSpecEchoReader GetReader(string elementName) {
            RecordedVoiceInformationResponseSpecEchoReader reader = kyvmi.pzgoh<RecordedVoiceInformationResponseSpecEchoReader>(elementName);
            if (reader == null) {
                reader = new RecordedVoiceInformationResponseSpecEchoReader(elementName);
                kyvmi.dzxae(reader);
            }
            return reader;
        }
        
        public RecordedVoiceInformationResponseSpecEchoReader(string elementName) : 
                base(elementName) {
            // jhuyf is called with null. The resulting reader serves every call to acrsd on this
            // instance.
            baseReader = zhxsz.jhuyf(null);
        }
        
        public override void acrsd(XmlReader reader, wbluw message) {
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
