/*
 * Writes an optional MaxEntriesReturned value in the Exchange types namespace, optionally wrapped
 * in an element named by quclf. Create reuses an instance found by key before building a new one.
 */
using System.Xml;

namespace fvsqv {
    internal class MaxEntriesReturnedSerializer : rmesq {
        public static MaxEntriesReturnedSerializer Create(string domain, string group) {
            // The lookup key joins group and domain with a slash, so domain "d" and group "g" give
            // "g/d".
            MaxEntriesReturnedSerializer serializer = gqesh.krvcw<MaxEntriesReturnedSerializer>(group + "/" + domain);
            if (serializer == null) {
                serializer = new MaxEntriesReturnedSerializer(domain, group);
                gqesh.ruimz(serializer);
            }
            return serializer;
        }

        public MaxEntriesReturnedSerializer(string domain, string group) : base(domain, group) {
        }

        public void Write(XmlWriter writer, dedfo maxItemsToReturn)
        {
            if (quclf != null)
            {
                writer.WriteStartElement(ubpoj.jakud(nqeqc), this.quclf, nqeqc);
            }
            // The value is written only when vtema is set. If quclf is set, the wrapper is still
            // opened and closed, so it is left empty.
            if (maxItemsToReturn.vtema)
            {
                idfuu.yeghd(writer, maxItemsToReturn.qtmnv, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", uefdu.vgvqa);
            }
            if (quclf != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
