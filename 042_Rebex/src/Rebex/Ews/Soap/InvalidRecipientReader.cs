/*
 * Fills an InvalidRecipient from three text children: an SMTP address, a response code parsed into
 * its typed form, and a free-text message. Each value is read by stepping the reader from the
 * element onto its text node.
 */
using System.Xml;

namespace Rebex.Ews.Soap {
    internal class InvalidRecipientReader : SoapReader<InvalidRecipient> {
        public static InvalidRecipientReader Get (string elementName) {
            InvalidRecipientReader reader = SoapReaderRegistry.Find<InvalidRecipientReader>(elementName);
            if (reader == null) {
                reader = new InvalidRecipientReader(elementName);
                SoapReaderRegistry.Add(reader);
            }
            return reader;
        }

        public InvalidRecipientReader (string elementName) : base(elementName) {
        }

        public override void ReadMembers (XmlReader reader, InvalidRecipient target) {
            if (this.IsAtElementStart(reader))
                this.MoveNext(reader);

            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "SmtpAddress":
                            // An empty element leaves the field unset. An element written with
                            // separate start and end tags but no text moves the reader onto the
                            // end tag, whose Value is an empty string.
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                target.SmtpAddress = reader.Value;
                            }
                            break;
                        case "ResponseCode":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                // Turning the code text into a value is left to
                                // InvalidRecipientResponseCodeParser, and what happens to an
                                // unknown code is decided there.
                                target.ResponseCode = InvalidRecipientResponseCodeParser.Parse(reader.Value);
                            }
                            break;
                        case "MessageText":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                target.MessageText = reader.Value;
                            }
                            break;
                    }
                }
                if (this.NeedsAdvance)
                    this.MoveNext(reader);
            } while (this.HasMoreContent(reader));
        }

    }
}
