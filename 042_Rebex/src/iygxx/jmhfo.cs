/*
 * Writes an hnipg value as XML by emitting its rclfb enum as an "Order" element in the Exchange
 * types namespace, optionally wrapped in an element. Instances are shared per name and namespace
 * through the lvzpn cache.
 */
using iafhu;
using ockgm;
using vsfuo;

namespace iygxx
{
internal class jmhfo : fcrvq {
            public static jmhfo uwjeo(string name, string ns) {
                // The cache key joins namespace and name with a slash, so name "A" in namespace
                // "urn:x" is looked up as "urn:x/A".
                jmhfo serializer = lvzpn.ozsxj<jmhfo>(ns + "/" + name);
                if (serializer == null) {
                    serializer = new jmhfo(name, ns);
                    lvzpn.yptgy(serializer);
                }

                return serializer;
            }

            public jmhfo(string name, string ns) : base(name, ns) {}

            public void taqjw(System.Xml.XmlWriter writer, hnipg value) {
                // The wrapping element is written only when ckpup is set, and the matching end
                // element below uses the same test so the tags stay balanced.
                if (ckpup != null) {
                    writer.WriteStartElement(cjbdg.jgccc(abskx), ckpup, abskx);
                }

                jzsjk.qynbw(writer, (System.Enum)value.rclfb, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", nfifo.sgwlj);
                if (ckpup != null) {
                    writer.WriteEndElement();
                }
            }
        }
}
