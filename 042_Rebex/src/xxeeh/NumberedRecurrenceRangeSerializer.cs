using System.Xml.Serialization;
using System.Xml;
namespace xxeeh {
    /// <summary>
    /// Serializer for a range element that ends after a number of occurrences.
    /// </summary>
    internal class NumberedRecurrenceRangeSerializer: sqdeb<jvpaj>  {
        /// <summary>
        /// Writes the shared range content before this class adds its own element; it is created
        /// without an element name so it writes no wrapper of its own.
        /// </summary>
        private lvcid baseSerializer;
        
        public static NumberedRecurrenceRangeSerializer GetSerializer(string elementName, string xmlNamespace) {
            // The cache key is the namespace, a slash and the element name, so one instance is
            // shared by every caller asking for the same pair.
            NumberedRecurrenceRangeSerializer item = zisuh.wrqqn<NumberedRecurrenceRangeSerializer>(xmlNamespace + "/" + elementName);
            if (item == null) {
                item = new NumberedRecurrenceRangeSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(item);
            }
            return item;
        }
        
        public NumberedRecurrenceRangeSerializer(string elementName, string xmlNamespace): base(elementName, xmlNamespace) {
            this.baseSerializer = lvcid.kpprm(null, xmlNamespace);
        }
        
        /// <summary>
        /// Serializes an instance to a specified XmlWriter, wrapped in the configured element name and namespace when one is set.
        /// </summary>
        public override void mrrhq(XmlWriter writer, jvpaj obj) {
            if ((this.zimpc != null)) {
                writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            }
            // The shared range content must come first so that NumberOfOccurrences follows it
            // inside the same element.
            baseSerializer.lmikr(writer, obj);
            ylrii.kivny(writer, obj.prcsp, "NumberOfOccurrences", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            if ((this.zimpc != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
