using System.Xml.Serialization;
using System.Xml;
namespace xxeeh {
    /// <summary>
    /// Serializer for the shared content of recurring transitions (time offset and month).
    /// </summary>
    internal class RecurringTimeTransitionSerializer: zwemy  {
        /// <summary>
        /// Unnamed, so the To target is written directly inside the recurring transition element.
        /// </summary>
        private TransitionSerializer transitionSerializer;
        
        public static RecurringTimeTransitionSerializer GetSerializer(string elementName, string xmlNamespace) {
            RecurringTimeTransitionSerializer item = zisuh.wrqqn<RecurringTimeTransitionSerializer>(xmlNamespace + "/" + elementName);
            if (item == null) {
                item = new RecurringTimeTransitionSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(item);
            }
            return item;
        }
        
        public RecurringTimeTransitionSerializer(string elementName, string xmlNamespace): base(elementName, xmlNamespace) {
            // Fetched once here and reused for every transition serialized by this instance.
            this.transitionSerializer = TransitionSerializer.GetSerializer(null, xmlNamespace);
        }
        
        /// <summary>
        /// Serializes an instance to a specified XmlWriter, wrapped in the configured element name and namespace when one is set.
        /// </summary>
        public void SerializeTransition(XmlWriter writer, slbgi obj) {
            if ((this.zimpc != null)) {
                writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            }
            // The order of the children is To, then TimeOffset, then Month; the day- and
            // date-based serializers append their own fields after these.
            transitionSerializer.mrrhq(writer, obj);
            ylrii.zvqnb(writer, obj.bcmxh, "TimeOffset", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            ylrii.kivny(writer, obj.cgicz, "Month", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            if ((this.zimpc != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
