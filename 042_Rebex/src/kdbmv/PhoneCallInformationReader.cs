/*
 * Fills a uzovj with phone call state, failure cause, SIP response text and SIP response code from
 * the matching child elements. Each non-empty element is read by stepping once into its content
 * and taking that node's Value. The state string is converted by erdup.lutcj and the cause string
 * by nnxjx.ymeea. Names outside these four are ignored, with no fallback reader.
 */
namespace kdbmv {
    using System;
    using System.Xml;
    
    internal class PhoneCallInformationReader : wmkpm<uzovj> {
        
        public static PhoneCallInformationReader GetReader(string elementName) {
            PhoneCallInformationReader reader = kyvmi.pzgoh<PhoneCallInformationReader>(elementName);
            if (reader == null) {
                reader = new PhoneCallInformationReader(elementName);
                kyvmi.dzxae(reader);
            }
            return reader;
        }
        
        public PhoneCallInformationReader(string elementName) : 
                base(elementName) {
        }
        
        public override void acrsd(XmlReader reader, uzovj information) {
            if (jxunj(reader)) {
                yvdwq(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "PhoneCallState":
                            // An empty element such as <PhoneCallState/> has no content node, so
                            // it is skipped and the field keeps its previous value.
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                // Read moves to the first child node, so Value is that node's
                                // text.
                                string state = reader.Value;
                                information.ybhyx = erdup.lutcj(state);
                            }
                            break;
                        case "ConnectionFailureCause":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string cause = reader.Value;
                                information.pbmgo = nnxjx.ymeea(cause);
                            }
                            break;
                        case "SIPResponseText":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string text = reader.Value;
                                information.ivpha = text;
                            }
                            break;
                        case "SIPResponseCode":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string code = reader.Value;
                                // Convert.ToInt32 throws FormatException for non-numeric text. For
                                // <SIPResponseCode>486</SIPResponseCode>, pczwq becomes 486, and
                                // peptu is set only after the conversion succeeds.
                                information.pczwq = Convert.ToInt32(code);
                                information.peptu = true;
                            }
                            break;
                    }
                }
                if (yqwke) {
                    yvdwq(reader);
                }
            } while (mnarx(reader));
        }
    }
}
