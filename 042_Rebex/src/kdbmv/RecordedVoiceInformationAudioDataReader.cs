/*
 * Decodes base64 content from an AudioData element into the byte array zqunc of an axdmi message.
 * Every other element or attribute is forwarded, with the same message, to a zhxsz reader created
 * in the constructor. GetReader shares one instance per element name through kyvmi.
 */
namespace kdbmv {
    using System;
    using System.Xml;
    
    internal class RecordedVoiceInformationAudioDataReader : wmkpm<axdmi> {
        
        private zhxsz baseReader;
        
        public static RecordedVoiceInformationAudioDataReader GetReader(string elementName) {
            RecordedVoiceInformationAudioDataReader reader = kyvmi.pzgoh<RecordedVoiceInformationAudioDataReader>(elementName);
            if (reader == null) {
                reader = new RecordedVoiceInformationAudioDataReader(elementName);
                kyvmi.dzxae(reader);
            }
            return reader;
        }
        
        public RecordedVoiceInformationAudioDataReader(string elementName) : 
                base(elementName) {
            baseReader = zhxsz.jhuyf(null);
        }
        
        public override void acrsd(XmlReader reader, axdmi message) {
            if (jxunj(reader)) {
                yvdwq(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    if (reader.LocalName == "AudioData") {
                        // An empty AudioData element is skipped, leaving zqunc as it was.
                        if (!reader.IsEmptyElement) {
                            reader.Read();
                            string value = reader.Value;
                            // Convert.FromBase64String throws FormatException on text that is not
                            // valid base64. For example, the text AQID decodes to the three bytes
                            // 1, 2, 3.
                            message.zqunc = Convert.FromBase64String(value);
                        }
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
