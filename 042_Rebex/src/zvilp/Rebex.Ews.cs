/*
 * Two XML element writers, each fetched from a shared cache through GetOrCreate and then used via
 * Write. When qpsll is set, Write wraps its output in an element named from qpsll and fslmq;
 * otherwise it writes its content bare.
 */
namespace zvilp {
    internal class MaxEntriesViewSerializer : bqhrd {
        /// <summary>
        /// The lookup key joins namespace and name with a slash, so namespace "ns" and name "View"
        /// give "ns/View". On a miss, a new serializer is built and handed to ehrrm.nrifj.
        /// </summary>
        public static MaxEntriesViewSerializer GetOrCreate(string elementName, string elementNamespace) {
            MaxEntriesViewSerializer serializer = ehrrm.sicpl<MaxEntriesViewSerializer>(elementNamespace + "/" + elementName);
            if (serializer == null) {
                serializer = new MaxEntriesViewSerializer(elementName, elementNamespace);
                ehrrm.nrifj(serializer);
            }
            return serializer;
        }
        public MaxEntriesViewSerializer(string elementName, string elementNamespace) : base(elementName, elementNamespace) {
        }
        public void Write(System.Xml.XmlWriter writer, zqqaa view) {
            // The end check repeats this condition, so every start element opened here is also
            // closed.
            if (qpsll != null) {
                writer.WriteStartElement(wnqgs.adjtw(fslmq), qpsll, fslmq);
            }
            // MaxEntriesReturned, holding view.dlkbr, is written only when view.tdgie is true, so
            // the wrapper may end up empty.
            if (view.tdgie) {
                whnyr.aruvu(writer, view.dlkbr, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", smsnm.rokax);
            }
            if (qpsll != null) {
                writer.WriteEndElement();
            }
        }
    }
    internal class EmptyElementSerializer : bqhrd {
        public static EmptyElementSerializer GetOrCreate(string elementName, string elementNamespace) {
            EmptyElementSerializer serializer = ehrrm.sicpl<EmptyElementSerializer>(elementNamespace + "/" + elementName);
            if (serializer == null) {
                serializer = new EmptyElementSerializer(elementName, elementNamespace);
                ehrrm.nrifj(serializer);
            }
            return serializer;
        }
        public EmptyElementSerializer(string elementName, string elementNamespace) : base(elementName, elementNamespace) {
        }
        public void Write(System.Xml.XmlWriter writer, ptojw value) {
            // The value parameter is never read, so the output is either one empty element or
            // nothing.
            if (qpsll != null) {
                writer.WriteStartElement(wnqgs.adjtw(fslmq), qpsll, fslmq);
            }
            if (qpsll != null) {
                writer.WriteEndElement();
            }
        }
    }
}
