/*
 * Writes MIME content: inside an optional wrapper, CharacterSet is handed to ylrii.zvqnb with
 * psgpe.bsajy, then ylrii.ipvdi receives the content data.
 */
namespace xxeeh {
    using System.Xml;
    using System.Xml.Serialization;
    
    internal class MimeContentWriter : sqdeb<plzjz> {
        /// <summary>
        /// On a lookup miss under namespace + "/" + element name, this creates the writer and
        /// passes it to zisuh.gbcdu.
        /// </summary>
        public static MimeContentWriter GetWriter(string elementName, string xmlNamespace) {
            MimeContentWriter writer = zisuh.wrqqn<MimeContentWriter>(xmlNamespace + "/" + elementName);
            if (writer == null) {
                writer = new MimeContentWriter(elementName, xmlNamespace);
                zisuh.gbcdu(writer);
            }
            return writer;
        }

        public MimeContentWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
        }

        public override void mrrhq(XmlWriter writer, plzjz value) {
            if (zimpc != null) {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            ylrii.zvqnb(writer, value.uhygk, "CharacterSet", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            // Comes after CharacterSet, matching the order BodyContentWriter uses for its named
            // fields and its content.
            ylrii.ipvdi(writer, value.qihzj);
            if (zimpc != null) {
                writer.WriteEndElement();
            }
        }
    }
}
