using System.Xml.Serialization;
using System.Xml;
namespace xxeeh {
    /// <summary>
    /// Serializer for a transition that recurs on a day of the month.
    /// </summary>
    internal class RecurringDateTransitionSerializer: sqdeb<mfuhc>  {
        /// <summary>
        /// Unnamed helper shared with the day-based variant for the common recurring fields.
        /// </summary>
        private RecurringTimeTransitionSerializer recurringTimeSerializer;
        
        public static RecurringDateTransitionSerializer GetSerializer(string elementName, string xmlNamespace) {
            RecurringDateTransitionSerializer item = zisuh.wrqqn<RecurringDateTransitionSerializer>(xmlNamespace + "/" + elementName);
            if (item == null) {
                item = new RecurringDateTransitionSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(item);
            }
            return item;
        }
        
        public RecurringDateTransitionSerializer(string elementName, string xmlNamespace): base(elementName, xmlNamespace) {
            // This reuses the same cached unnamed instance as the day-based serializer for the
            // same namespace.
            this.recurringTimeSerializer = RecurringTimeTransitionSerializer.GetSerializer(null, xmlNamespace);
        }
        
        /// <summary>
        /// Serializes an instance to a specified XmlWriter, wrapped in the configured element name and namespace when one is set.
        /// </summary>
        public override void mrrhq(XmlWriter writer, mfuhc obj) {
            if ((this.zimpc != null)) {
                writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            }
            // Writes To, TimeOffset and Month first; Day follows as the last child.
            recurringTimeSerializer.SerializeTransition(writer, obj);
            ylrii.kivny(writer, obj.kihhw, "Day", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            if ((this.zimpc != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
