/*
 * Turns a delegate-management response element into a DelegateResponseMessage. The
 * ResponseMessages list is collected into an array of per-user messages, each parsed by a
 * DelegateUserResponseReader. Every other element or attribute goes to the shared
 * ResponseMessageReader, which fills the common response members. Unlike the other readers here,
 * it derives from SoapReaderBase and exposes ReadResponse instead of overriding ReadMembers.
 */
using System.Collections.Generic;
using System.Xml;

namespace Rebex.Ews.Soap {
    internal class DelegateResponseReader : SoapReaderBase {
        private ResponseMessageReader responseMessageReader;
        private DelegateUserResponseReader delegateUserResponseReader;

        /// <summary>
        /// Returns the reader registered for this element name. When Find yields null, it builds
        /// one and registers it so later calls with the same name can reuse it.
        /// </summary>
        public static DelegateResponseReader Get (string elementName) {
            DelegateResponseReader reader = SoapReaderRegistry.Find<DelegateResponseReader>(elementName);
            if (reader == null) {
                reader = new DelegateResponseReader(elementName);
                SoapReaderRegistry.Add(reader);
            }
            return reader;
        }

        public DelegateResponseReader (string elementName) : base(elementName) {
            this.responseMessageReader = ResponseMessageReader.Get(null);
        }

        public void ReadResponse (XmlReader reader, DelegateResponseMessage target) {
            if (this.IsAtElementStart(reader))
                this.MoveNext(reader);

            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    if (reader.LocalName == "ResponseMessages") {
                        // ReadSubtree bounds the inner loop to the ResponseMessages element and
                        // its descendants, so sibling response fields are not visited there.
                        XmlReader subtree = reader.ReadSubtree();
                        List<DelegateUserResponseMessage> messages = new List<DelegateUserResponseMessage>();
                        while (this.MoveToNextInSubtree(subtree)) {
                            if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "DelegateUserResponseMessageType") {
                                this.delegateUserResponseReader = DelegateUserResponseReader.Get("DelegateUserResponseMessageType");
                                messages.Add(this.delegateUserResponseReader.Deserialize(subtree.ReadSubtree()));
                                this.FinishElement(reader, "DelegateUserResponseMessageType");
                            }
                            this.MoveNext(subtree);
                        }
                        // Assigned even when no matching child was found, so an empty
                        // ResponseMessages element gives a zero-length array rather than null.
                        target.ResponseMessages = messages.ToArray();
                    } else {
                        this.responseMessageReader.ReadMembers(reader, target);
                    }
                }
                if (this.NeedsAdvance)
                    this.MoveNext(reader);
            } while (this.HasMoreContent(reader));
        }

    }
}
