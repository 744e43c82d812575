/*
 * Reads an mrqdh by copying text node values into xqbjs as the reader is walked. hseuu returns the
 * instance ishkr holds for an element name, creating and registering one if the lookup returns
 * null.
 */
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;

namespace xxeeh {
    #pragma warning disable CS0612

    /// <summary>
    ///Implements element serialization/deserialization for xxeeh.smsod element.
    ///</summary>
    internal class smsod : qcrqy<mrqdh> {
        public static smsod hseuu(string elementName) {
            smsod serializer = ishkr.iscur<smsod>(elementName);
            if (serializer == null) {
                serializer = new smsod(elementName);
                ishkr.tznpd(serializer);
            }

            return serializer;
        }

        public smsod(string elementName)
                : base(elementName) {
        }

        public override void mtkvd(System.Xml.XmlReader reader, mrqdh target) {
            if (gzoxv(reader)) {
                mpjoc(reader);
            }

            while (reader != null) {
                // Every text node replaces xqbjs, so text "a" followed by "b" leaves "b"; with no
                // text node, xqbjs is left as it was.
                if (reader.NodeType == System.Xml.XmlNodeType.Text) {
                    target.xqbjs = reader.Value;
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
