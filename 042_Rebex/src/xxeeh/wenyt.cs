/*
 * Reads a ueatv by storing text found under the reader into wunzc as a one-element string array.
 * wotcm looks up the instance through ishkr, or creates and registers it.
 */
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;

namespace xxeeh {
    #pragma warning disable CS0612

    /// <summary>
    ///Implements element serialization/deserialization for xxeeh.wenyt element.
    ///</summary>
    internal class wenyt : qcrqy<ueatv> {
        public static wenyt wotcm(string elementName) {
            wenyt serializer = ishkr.iscur<wenyt>(elementName);
            if (serializer == null) {
                serializer = new wenyt(elementName);
                ishkr.tznpd(serializer);
            }

            return serializer;
        }

        public wenyt(string elementName)
                : base(elementName) {
        }

        public override void mtkvd(System.Xml.XmlReader reader, ueatv target) {
            if (gzoxv(reader)) {
                mpjoc(reader);
            }

            while (reader != null) {
                if (reader.NodeType == System.Xml.XmlNodeType.Text) {
                    // A fresh array is built per text node, so text "a" then "b" leaves wunzc as
                    // {"b"}, not {"a","b"}; no text leaves wunzc untouched.
                    target.wunzc = new string[] {reader.Value};
                }

                if (nkzhl) {
                    mpjoc(reader);
                }

                if (!tlkha(reader)) {
                    break;
                }
            }
        }
    }

    #pragma warning restore CS0612
}
