/*
 * Writes elements that have no content and caches one serializer for each name pair.
 */
using System.Xml;

namespace telretro {
    internal class EmptyElementSerializer: woczo {
        public static EmptyElementSerializer GetOrCreate(string n, string t) {
            // The key joins t and n with a slash, so t "a" and n "b" give "a/b". On a miss, a new
            // instance is created and registered.
            EmptyElementSerializer c = zdnuw.qjndl<EmptyElementSerializer>(t + "/" + n);
            if (c == null) {
                c = new EmptyElementSerializer(n, t);
                zdnuw.ccelz(c);
            }
            return c;
        }

        public EmptyElementSerializer(string c, string n): base(c, n) {
        }

        public void WriteEmpty(XmlWriter w, xgmgl value) {
            // When efknt is null, nothing is written, and value is never read.
            if (efknt != null)
                w.WriteStartElement(wifll.ivrkb(kpdfx), efknt, kpdfx);
            if (efknt != null)
                w.WriteEndElement();
        }
    }
}
