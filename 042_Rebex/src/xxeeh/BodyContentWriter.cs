/*
 * Writes a body content value: an optional wrapper, then BodyType and an optional IsTruncated,
 * then ylrii.ipvdi with the body data last. Both named fields are passed psgpe.bsajy rather than
 * the psgpe.yshws the other writers here use for their fields.
 */
namespace xxeeh {
    using System.Xml;
    using System.Xml.Serialization;
    
    internal class BodyContentWriter : sqdeb<rxmry> {
        public static BodyContentWriter GetWriter(string elementName, string xmlNamespace) {
            BodyContentWriter writer = zisuh.wrqqn<BodyContentWriter>(xmlNamespace + "/" + elementName);
            if (writer == null) {
                writer = new BodyContentWriter(elementName, xmlNamespace);
                zisuh.gbcdu(writer);
            }
            return writer;
        }

        public BodyContentWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
        }

        public override void mrrhq(XmlWriter writer, rxmry value) {
            if (zimpc != null) {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            ylrii.rjvsn(writer, value.vbjot, "BodyType", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            // IsTruncated appears only when kesms is true; its value comes from vzswr.
            if (value.kesms) {
                ylrii.qazrt(writer, value.vzswr, "IsTruncated", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            }
            // Runs after both named fields and before the wrapper closes, so its output sits
            // inside the same element.
            ylrii.ipvdi(writer, value.eabiu);
            if (zimpc != null) {
                writer.WriteEndElement();
            }
        }
    }
}
