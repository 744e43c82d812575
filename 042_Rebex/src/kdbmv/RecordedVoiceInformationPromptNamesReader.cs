/*
 * Reads a list of prompt names into a kzhcn message. Each String child of a PromptNames element
 * contributes its text, in order, to an array stored in bcqfp. Other elements and attributes are
 * handed, with the same message, to a zhxsz reader built in the constructor. GetReader shares one
 * instance per element name through kyvmi.
 */
namespace kdbmv {
    using System;
    using System.Collections.Generic;
    using System.Xml;
    
    internal class RecordedVoiceInformationPromptNamesReader : wmkpm<kzhcn> {
        
        private zhxsz baseReader;
        
        public static RecordedVoiceInformationPromptNamesReader GetReader(string elementName) {
            RecordedVoiceInformationPromptNamesReader reader = kyvmi.pzgoh<RecordedVoiceInformationPromptNamesReader>(elementName);
            if (reader == null) {
                reader = new RecordedVoiceInformationPromptNamesReader(elementName);
                kyvmi.dzxae(reader);
            }
            return reader;
        }
        
        public RecordedVoiceInformationPromptNamesReader(string elementName) : 
                base(elementName) {
            baseReader = zhxsz.jhuyf(null);
        }
        
        public override void acrsd(XmlReader reader, kzhcn message) {
            if (jxunj(reader)) {
                yvdwq(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    if (reader.LocalName == "PromptNames") {
                        // The subtree reader confines the inner loop, driven by biwiw and yvdwq,
                        // to the PromptNames element.
                        XmlReader subtree = reader.ReadSubtree();
                        // A fresh list is used for each PromptNames element, so bcqfp is replaced,
                        // not appended to. With no String children, the result is an empty array
                        // rather than null.
                        List<string> names = new List<string>();
                        while (biwiw(subtree)) {
                            if (reader.NodeType == XmlNodeType.Element) {
                                if (subtree.LocalName == "String") {
                                    // Read steps into the String element's content, and that
                                    // node's Value becomes the name.
                                    subtree.Read();
                                    string name = subtree.Value;
                                    names.Add(name);
                                }
                            }
                            yvdwq(subtree);
                        }
                        message.bcqfp = names.ToArray();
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
