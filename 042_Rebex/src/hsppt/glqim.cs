/*
 * Hands out shared instances keyed by namespace URI and name, and writes each one as an empty XML
 * element when nmhzu is set.
 */
using System.Xml;

namespace hsppt {
    internal class glqim : itdzm {
        public static glqim tgyks(string name, string nsUri) {
            // The lookup key joins nsUri and name with a slash, so "urn:a" and "b" give "urn:a/b".
            glqim glqim1 = cfhqc.xrmwu<glqim>((nsUri + '/') + name);
            if (glqim1 == null) {
                glqim1 = new glqim(name, nsUri);
                cfhqc.ajxea(glqim1);
            }
            return glqim1;
        }

        public glqim(string name, string nsUri) : base(name, nsUri) {
        }

        public void qgoke(XmlWriter writer, arzei context) {
            if (nmhzu != null) {
                // The matching end call follows with nothing written in between, so the element is
                // always empty.
                writer.WriteStartElement(ddaea.syxrb(wtppd), nmhzu, wtppd);
            }
            if (nmhzu != null) {
                writer.WriteEndElement();
            }
        }
    }
}
