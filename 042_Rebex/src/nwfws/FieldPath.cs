/*
 * Finds or creates a FieldPath keyed by table and id, and writes it as an empty XML element.
 */
using nwfws;

namespace nwfws {
    internal class FieldPath : trbga {

        public static FieldPath GetOrCreate(string idref, string tableName) {
            // The key joins table and id, so Orders and 42 give Orders/42.
            FieldPath field = bttww.jiezc<FieldPath>(tableName + "/" + idref);
            if (field == null) {
                field = new FieldPath(idref, tableName);
                bttww.sfszb(field);
            }

            return field;
        }

        public FieldPath(string idref, string tableName) : base(idref, tableName) {
        }

        public void WriteTo(System.Xml.XmlWriter writer, jxgjg context) {
            // Nothing is written when vquxm is null.
            if (vquxm != null) {
                writer.WriteStartElement(vjtsh.nombh(hhdza), vquxm, hhdza);
                writer.WriteEndElement();
            }
        }

    }
}
