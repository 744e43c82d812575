/*
 * Looks up a CreateItemResponse through ttmob by namespace and name, builds one when none is
 * found, and writes it as an empty XML element.
 */
namespace nfynz {
    internal class CreateItemResponse : onomh {
        public static CreateItemResponse GetOrCreate(string name, string ns) {
            // The key joins namespace and name, e.g. ns "urn:a", name "X" gives "urn:a/X".
            CreateItemResponse element = ttmob.tflfg<CreateItemResponse>(ns + "/" + name);
            if (element == null) {
                element = new CreateItemResponse(name, ns);
                ttmob.xaxxz(element);
            }
            return element;
        }
        public CreateItemResponse(string name, string ns) : base(name, ns) {
        }
        public void WriteTo(System.Xml.XmlWriter writer, suyro context) {
            // When icqhm is null nothing is written; otherwise the start and end tags carry no
            // content.
            if (icqhm != null) {
                writer.WriteStartElement(avfvd.foffb(bryac), icqhm, bryac);
            }
            if (icqhm != null) {
                writer.WriteEndElement();
            }
        }
    }
}
