/*
 * Writes an occurrence record as XML: an optional ItemId child, then Start, End and OriginalStart
 * values, all in the types namespace. The whole record is wrapped in an outer element only when
 * the serializer was created with an element name.
 */
using System.Xml.Serialization;
using System.Xml;
namespace xxeeh {
    /// <summary>
    /// Serializer for occurrence details (item id, start, end and original start).
    /// </summary>
    internal class OccurrenceInfoSerializer: sqdeb<bpwgr>  {
        private rnnuv itemIdSerializer;
        
        /// <summary>
        /// Looks up an instance under the key namespace + "/" + element name. When that lookup
        /// returns null, it builds a new instance and hands it to zisuh.gbcdu. A null element name
        /// concatenates as empty, so the key is just the namespace followed by "/".
        /// </summary>
        public static OccurrenceInfoSerializer GetSerializer(string elementName, string xmlNamespace) {
            OccurrenceInfoSerializer item = zisuh.wrqqn<OccurrenceInfoSerializer>(xmlNamespace + "/" + elementName);
            if (item == null) {
                item = new OccurrenceInfoSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(item);
            }
            return item;
        }
        
        public OccurrenceInfoSerializer(string elementName, string xmlNamespace): base(elementName, xmlNamespace) {
        }
        
        /// <summary>
        /// Serializes an instance to a specified XmlWriter, wrapped in the configured element name and namespace when one is set.
        /// </summary>
        public override void mrrhq(XmlWriter writer, bpwgr obj) {
            if ((this.zimpc != null)) {
                writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            }
            // The ItemId child is left out entirely when zgpsc is null. The three date values
            // after it are always passed on, in this fixed order.
            if ((obj.zgpsc != null)) {
                this.itemIdSerializer = rnnuv.wlalw("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.itemIdSerializer.mrrhq(writer, obj.zgpsc);
            }
            ylrii.jupmx(writer, obj.fxbfk, "Start", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            ylrii.jupmx(writer, obj.bkmdj, "End", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            ylrii.jupmx(writer, obj.zbpac, "OriginalStart", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            if ((this.zimpc != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
