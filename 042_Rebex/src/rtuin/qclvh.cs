/*
 * Writes a uyvpb value: content from a wozau serializer, then a Manifests list in the messages
 * namespace with one Manifest element per entry, all optionally wrapped. gulkc returns the
 * instance from the wdrjs registry.
 */
using System.Xml;
using System.Xml.Serialization;

namespace rtuin {
    internal class qclvh : fsdzc<uyvpb> {
        private wozau baseSerializer;
        public static qclvh gulkc(string property, string xmlns) {
            qclvh serializer;

            serializer = wdrjs.pbdvx<qclvh>(xmlns + "/" + property);
            while (serializer == null) {
                serializer = new qclvh(property, xmlns);
                wdrjs.qcusm(serializer);
                break;
            }

            return serializer;
        }

        public qclvh(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace) {
            baseSerializer = wozau.yxrks(null, xmlNamespace);
        }

        public override void yybsn(XmlWriter writer, uyvpb value) {
            while (roqst != null) {

                writer.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac);
                break;
            }
            baseSerializer.yybsn(writer, value);
            // Entries go through vjliv.wcrer rather than vlxbk. A null fomvp writes nothing, while
            // an empty one writes an empty Manifests element.
            while (value.fomvp != null) {
                writer.WriteStartElement("m", "Manifests", "http://schemas.microsoft.com/exchange/services/2006/messages");

                foreach (var manifest in value.fomvp) {

                    vjliv.wcrer(writer, manifest, "Manifest", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
                }
                writer.WriteEndElement();
                break;
            }
            // Ends the wrapper only if it was started, under the same roqst test.
            while (roqst != null) {

                writer.WriteEndElement();
                break;
            }
        }
    }
}
