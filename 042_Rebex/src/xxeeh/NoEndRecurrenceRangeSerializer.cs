using System.Xml.Serialization;
using System.Xml;
namespace xxeeh {
    /// <summary>
    /// Serializer for a range element that only writes the shared range content.
    /// </summary>
    internal class NoEndRecurrenceRangeSerializer: sqdeb<vfsps>  {
        /// <summary>
        /// Created with a null element name, so it writes only the shared range content into the
        /// element opened here.
        /// </summary>
        private lvcid baseSerializer;
        
        public static NoEndRecurrenceRangeSerializer GetSerializer(string elementName, string xmlNamespace) {
            // Instances are looked up by namespace plus "/" plus element name and stored on first
            // use, so later calls reuse the same object.
            NoEndRecurrenceRangeSerializer item = zisuh.wrqqn<NoEndRecurrenceRangeSerializer>(xmlNamespace + "/" + elementName);
            if (item == null) {
                item = new NoEndRecurrenceRangeSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(item);
            }
            return item;
        }
        
        public NoEndRecurrenceRangeSerializer(string elementName, string xmlNamespace): base(elementName, xmlNamespace) {
            this.baseSerializer = lvcid.kpprm(null, xmlNamespace);
        }
        
        /// <summary>
        /// Serializes an instance to a specified XmlWriter, wrapped in the configured element name and namespace when one is set.
        /// </summary>
        public override void mrrhq(XmlWriter writer, vfsps obj) {
            if ((this.zimpc != null)) {
                writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            }
            // This range adds nothing of its own, so the output is the shared content alone,
            // optionally wrapped.
            baseSerializer.lmikr(writer, obj);
            if ((this.zimpc != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
