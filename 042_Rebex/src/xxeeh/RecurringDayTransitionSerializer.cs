using System.Xml.Serialization;
using System.Xml;
using System;
namespace xxeeh {
    /// <summary>
    /// Serializer for a transition that recurs on a day of the week.
    /// </summary>
    internal class RecurringDayTransitionSerializer: sqdeb<bulvi>  {
        /// <summary>
        /// Unnamed helper that writes the shared recurring content, including To, into this
        /// element.
        /// </summary>
        private RecurringTimeTransitionSerializer recurringTimeSerializer;
        
        public static RecurringDayTransitionSerializer GetSerializer(string elementName, string xmlNamespace) {
            RecurringDayTransitionSerializer item = zisuh.wrqqn<RecurringDayTransitionSerializer>(xmlNamespace + "/" + elementName);
            if (item == null) {
                item = new RecurringDayTransitionSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(item);
            }
            return item;
        }
        
        public RecurringDayTransitionSerializer(string elementName, string xmlNamespace): base(elementName, xmlNamespace) {
            // Created with a null element name, so the shared content adds no nested wrapper.
            this.recurringTimeSerializer = RecurringTimeTransitionSerializer.GetSerializer(null, xmlNamespace);
        }
        
        /// <summary>
        /// Serializes an instance to a specified XmlWriter, wrapped in the configured element name and namespace when one is set.
        /// </summary>
        public override void mrrhq(XmlWriter writer, bulvi obj) {
            if ((this.zimpc != null)) {
                writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            }
            // The shared fields must come before DayOfWeek and Occurrence, so this call has to
            // stay first.
            recurringTimeSerializer.SerializeTransition(writer, obj);
            // DayOfWeek and Occurrence go to different writer helpers, and DayOfWeek is written
            // before Occurrence.
            ylrii.zvqnb(writer, obj.zqcwc, "DayOfWeek", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            ylrii.kivny(writer, obj.cmtjt, "Occurrence", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            if ((this.zimpc != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
