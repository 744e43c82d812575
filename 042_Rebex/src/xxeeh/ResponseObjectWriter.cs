/*
 * Writes a response object inside an optional wrapper by delegating to ResponseObjectCoreWriter
 * and then adding ObjectName. WellKnownResponseObjectWriter reaches it through Write.
 */
namespace xxeeh {
    using System.Xml;
    using System.Xml.Serialization;
    
    internal class ResponseObjectWriter : zwemy {
        private ResponseObjectCoreWriter coreWriter;

        public static ResponseObjectWriter GetWriter(string elementName, string xmlNamespace) {
            ResponseObjectWriter writer = zisuh.wrqqn<ResponseObjectWriter>(xmlNamespace + "/" + elementName);
            if (writer == null) {
                writer = new ResponseObjectWriter(elementName, xmlNamespace);
                zisuh.gbcdu(writer);
            }
            return writer;
        }

        public ResponseObjectWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            coreWriter = ResponseObjectCoreWriter.GetWriter(null, xmlNamespace);
        }

        public void Write(XmlWriter writer, myism value) {
            if (zimpc != null) {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            coreWriter.Write(writer, value);
            // ObjectName is written last, after the reference item. Like BodyType and
            // CharacterSet, it is passed psgpe.bsajy rather than psgpe.yshws.
            ylrii.zvqnb(writer, value.daeyx, "ObjectName", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            if (zimpc != null) {
                writer.WriteEndElement();
            }
        }
    }
}
