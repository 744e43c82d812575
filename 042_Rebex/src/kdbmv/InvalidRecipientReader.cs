/*
 * Reads one invalid-recipient element into a traks. It copies the text of SmtpAddress into pzggh
 * and of MessageText into boqth, and converts ResponseCode through pbzne.zhwuj into qdtrr.
 * Unrecognised names are ignored, and a self-closing element leaves its field unchanged.
 * GetInstance returns the reader kyvmi.pzgoh supplies for the element name, or builds one and
 * registers it through kyvmi.dzxae.
 */
using kcbec;

using System;

namespace kdbmv {
    internal class InvalidRecipientReader : wmkpm<traks> {
        public static InvalidRecipientReader GetInstance(string elementName) {
            InvalidRecipientReader cached = kyvmi.pzgoh<InvalidRecipientReader>(elementName);
            InvalidRecipientReader result = cached;
            if ( result == null ) {
                result = new InvalidRecipientReader(elementName);
                kyvmi.dzxae(result);
            }
            return result;
        }

        public InvalidRecipientReader(string elementName) : base(elementName) {
        }

        public override void acrsd(System.Xml.XmlReader reader, traks target) {
            bool started = jxunj(reader);
            if ( started ) {
                yvdwq(reader);
            }
            do {
                if ( (reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute) ) {
                    switch ( reader.LocalName ) {
                        case "SmtpAddress":
                            // After Read, the reader sits on the element's first child. For
                            // <SmtpAddress>x</SmtpAddress> that child is the text node and Value
                            // is "x". For <SmtpAddress></SmtpAddress> the reader lands on the end
                            // tag and Value is an empty string.
                            if ( !reader.IsEmptyElement ) {
                                reader.Read();
                                string address = reader.Value;
                                target.pzggh = address;
                            }
                            break;
                        case "ResponseCode":
                            if ( !reader.IsEmptyElement ) {
                                reader.Read();
                                string code = reader.Value;
                                // The raw text goes to pbzne.zhwuj as read. An empty ResponseCode
                                // written with separate start and end tags reaches it as "".
                                target.qdtrr = pbzne.zhwuj(code);
                            }
                            break;
                        case "MessageText":
                            if ( !reader.IsEmptyElement ) {
                                reader.Read();
                                string text = reader.Value;
                                target.boqth = text;
                            }
                            break;
                    }
                }
                if ( yqwke ) {
                    yvdwq(reader);
                }
            } while ( mnarx(reader) );
        }
    }
}
