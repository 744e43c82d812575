/*
 * Reads a GetSharingMetadataResponseMessage, which carries two lists beside the common response
 * fields: encrypted shared-folder data and invalid recipients. Each list element is walked with a
 * subtree reader, and its matching children are deserialized one at a time and collected into an
 * array. Any other element or attribute goes to ResponseMessageReader.
 */
using System.Collections.Generic;
using System.Xml;

namespace Rebex.Ews.Soap {
    internal class GetSharingMetadataResponseReader : SoapReader<GetSharingMetadataResponseMessage> {
        private ResponseMessageReader responseMessageReader;
        private EncryptedSharedFolderDataReader encryptedDataReader;
        private InvalidRecipientReader invalidRecipientReader;

        public static GetSharingMetadataResponseReader Get (string elementName) {
            GetSharingMetadataResponseReader reader = SoapReaderRegistry.Find<GetSharingMetadataResponseReader>(elementName);
            if (reader == null) {
                reader = new GetSharingMetadataResponseReader(elementName);
                SoapReaderRegistry.Add(reader);
            }
            return reader;
        }

        public GetSharingMetadataResponseReader (string elementName) : base(elementName) {
            this.responseMessageReader = ResponseMessageReader.Get(null);
        }

        public override void ReadMembers (XmlReader reader, GetSharingMetadataResponseMessage target) {
            if (this.IsAtElementStart(reader))
                this.MoveNext(reader);

            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    // The local name is read once because it selects among three branches.
                    string name = reader.LocalName;
                    if (name == "EncryptedSharedFolderDataCollection") {
                        // The subtree reader is bounded by the collection element, so the inner
                        // loop cannot run into the InvalidRecipients list or other siblings.
                        XmlReader subtree = reader.ReadSubtree();
                        List<EncryptedSharedFolderData> items = new List<EncryptedSharedFolderData>();
                        while (this.MoveToNextInSubtree(subtree)) {
                            // Children with names other than EncryptedSharedFolderData are passed
                            // over by the MoveNext at the bottom of the loop.
                            if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "EncryptedSharedFolderData") {
                                this.encryptedDataReader = EncryptedSharedFolderDataReader.Get("EncryptedSharedFolderData");
                                items.Add(this.encryptedDataReader.Deserialize(subtree.ReadSubtree()));
                                this.FinishElement(reader, "EncryptedSharedFolderData");
                            }
                            this.MoveNext(subtree);
                        }
                        // A collection with no matching children still produces a zero-length
                        // array. A second collection element would replace the first one's array
                        // rather than extend it.
                        target.EncryptedSharedFolderData = items.ToArray();
                    } else if (name == "InvalidRecipients") {
                        XmlReader subtree = reader.ReadSubtree();
                        List<InvalidRecipient> recipients = new List<InvalidRecipient>();
                        while (this.MoveToNextInSubtree(subtree)) {
                            if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "InvalidRecipient") {
                                this.invalidRecipientReader = InvalidRecipientReader.Get("InvalidRecipient");
                                // InvalidRecipientReader fills SmtpAddress, ResponseCode and
                                // MessageText for each entry.
                                recipients.Add(this.invalidRecipientReader.Deserialize(subtree.ReadSubtree()));
                                this.FinishElement(reader, "InvalidRecipient");
                            }
                            this.MoveNext(subtree);
                        }
                        // As with the folder data, an empty InvalidRecipients element gives an
                        // empty array, not null.
                        target.InvalidRecipients = recipients.ToArray();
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
