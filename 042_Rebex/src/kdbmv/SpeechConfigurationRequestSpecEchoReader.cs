/*
 * Passes every element and attribute it reads, together with the irsym message, to a zhxsz reader
 * built once in the constructor, so this class handles no element names of its own. GetReader
 * shares one instance per element name through kyvmi. The loop uses jxunj, yvdwq, yqwke and mnarx
 * like the other readers.
 */
namespace kdbmv {
    using System;
    using System.Xml;
    
    internal class SpeechConfigurationRequestSpecEchoReader : wmkpm<irsym> {
        
        private zhxsz baseReader;
        
        public static SpeechConfigurationRequestSpecEchoReader GetReader(string elementName) {
            SpeechConfigurationRequestSpecEchoReader reader = kyvmi.pzgoh<SpeechConfigurationRequestSpecEchoReader>(elementName);
            if (reader == null) {
                reader = new SpeechConfigurationRequestSpecEchoReader(elementName);
                kyvmi.dzxae(reader);
            }
            return reader;
        }
        
        public SpeechConfigurationRequestSpecEchoReader(string elementName) : 
                base(elementName) {
            // jhuyf is called with null. The same base reader serves every call to acrsd here.
            baseReader = zhxsz.jhuyf(null);
        }
        
        public override void acrsd(XmlReader reader, irsym message) {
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
