/*
 * Captures the content of an EncryptedSharedFolderData element as raw XML through
 * RawElementReader, instead of mapping it to typed fields.
 */
using System.Xml;

namespace Rebex.Ews.Soap {
    internal class EncryptedSharedFolderDataReader : SoapReader<EncryptedSharedFolderData> {
        private RawElementReader elementReader;

        public static EncryptedSharedFolderDataReader Get (string elementName) {
            EncryptedSharedFolderDataReader reader = SoapReaderRegistry.Find<EncryptedSharedFolderDataReader>(elementName);
            if (reader == null) {
                reader = new EncryptedSharedFolderDataReader(elementName);
                SoapReaderRegistry.Add(reader);
            }
            return reader;
        }

        public EncryptedSharedFolderDataReader (string elementName) : base(elementName) {
            this.elementReader = RawElementReader.Get(null);
        }

        public override void ReadMembers (XmlReader reader, EncryptedSharedFolderData target) {
            if (this.IsAtElementStart(reader))
                this.MoveNext(reader);

            do {
                if (reader.NodeType == XmlNodeType.Element) {
                    // Any element child is stored, whatever its name. Each later element
                    // overwrites Content, so with several children only the last one read remains.
                    // Attributes are not matched here, unlike in the other readers.
                    target.Content = this.elementReader.ReadElement(reader);
                }
                if (this.NeedsAdvance)
                    this.MoveNext(reader);
            } while (this.HasMoreContent(reader));
        }

    }
}
