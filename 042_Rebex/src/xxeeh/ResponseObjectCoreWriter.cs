/*
 * Writes the core of a response object: the full message content via MessageTypeWriter, then an
 * optional ReferenceItemId. Unlike the sqdeb-based writers, it derives from zwemy and exposes
 * Write rather than overriding mrrhq, and ResponseObjectWriter calls it through Write.
 */
namespace xxeeh {
    using System.Xml;
    using System.Xml.Serialization;
    
    internal class ResponseObjectCoreWriter : zwemy {
        private MessageTypeWriter messageWriter;
        private rnnuv referenceItemIdWriter;

        public static ResponseObjectCoreWriter GetWriter(string elementName, string xmlNamespace) {
            ResponseObjectCoreWriter writer = zisuh.wrqqn<ResponseObjectCoreWriter>(xmlNamespace + "/" + elementName);
            if (writer == null) {
                writer = new ResponseObjectCoreWriter(elementName, xmlNamespace);
                zisuh.gbcdu(writer);
            }
            return writer;
        }

        public ResponseObjectCoreWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            messageWriter = MessageTypeWriter.GetWriter(null, xmlNamespace);
        }

        public void Write(XmlWriter writer, rltcq value) {
            if (zimpc != null) {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            messageWriter.mrrhq(writer, value);
            // ReferenceItemId comes after all message fields and is skipped when crwjb is null.
            // Its writer is fetched through rnnuv.wlalw on each use.
            if (value.crwjb != null) {
                referenceItemIdWriter = rnnuv.wlalw("ReferenceItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                referenceItemIdWriter.mrrhq(writer, value.crwjb);
            }
            if (zimpc != null) {
                writer.WriteEndElement();
            }
        }
    }
}
