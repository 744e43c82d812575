/*
 * Reads a response message that has no fields beyond the common ones. Every element or attribute
 * is passed to the shared ResponseMessageReader, so SimpleResponseMessage receives only what that
 * reader fills.
 */
using System.Xml;

namespace Rebex.Ews.Soap {
    internal class SimpleResponseReader : SoapReader<SimpleResponseMessage> {
        private ResponseMessageReader responseMessageReader;

        public static SimpleResponseReader Get (string elementName) {
            SimpleResponseReader reader = SoapReaderRegistry.Find<SimpleResponseReader>(elementName);
            if (reader == null) {
                reader = new SimpleResponseReader(elementName);
                SoapReaderRegistry.Add(reader);
            }
            return reader;
        }

        public SimpleResponseReader (string elementName) : base(elementName) {
            this.responseMessageReader = ResponseMessageReader.Get(null);
        }

        public override void ReadMembers (XmlReader reader, SimpleResponseMessage target) {
            if (this.IsAtElementStart(reader))
                this.MoveNext(reader);

            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    // The loop here still controls positioning. It steps past the opening element,
                    // and after each delegated call it advances when NeedsAdvance is set, until
                    // HasMoreContent reports no more content.
                    this.responseMessageReader.ReadMembers(reader, target);
                }
                if (this.NeedsAdvance)
                    this.MoveNext(reader);
            } while (this.HasMoreContent(reader));
        }

    }
}
