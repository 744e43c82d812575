/*
 * Reads a uwyui by copying each text node's value into buumd while walking the reader. ieqtg
 * fetches the instance ishkr has for an element name, or constructs and registers one.
 */
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;

namespace xxeeh {
    #pragma warning disable CS0612

    /// <summary>
    ///Implements element serialization/deserialization for xxeeh.tfbxb element.
    ///</summary>
    internal class tfbxb : qcrqy<uwyui> {
        public static tfbxb ieqtg(string elementName) {
            tfbxb serializer = ishkr.iscur<tfbxb>(elementName);
            if (serializer == null) {
                serializer = new tfbxb(elementName);
                ishkr.tznpd(serializer);
            }

            return serializer;
        }

        public tfbxb(string elementName)
                : base(elementName) {
        }

        public override void mtkvd(System.Xml.XmlReader reader, uwyui target) {
            if (gzoxv(reader)) {
                mpjoc(reader);
            }

            while (reader != null) {
                // Later text nodes overwrite earlier ones, so only the last text seen is kept; an
                // element without text leaves buumd unchanged.
                if (reader.NodeType == System.Xml.XmlNodeType.Text) {
                    target.buumd = reader.Value;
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
