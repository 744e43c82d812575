/*
 * Writes one time change as XML in the types namespace: TimeZoneName, then Offset, then either a
 * RelativeYearlyRecurrence child or an AbsoluteDate value, then Time. The runtime type of mnody
 * decides which of the two middle forms is written. TimeZoneSerializer calls this under the
 * element names Standard and Daylight.
 */
using System.Xml.Serialization;
using System.Xml;
using System;
namespace xxeeh {
    /// <summary>
    /// Serializer for a time change with offset, recurrence or absolute date, and time.
    /// </summary>
    internal class TimeChangeSerializer: sqdeb<gcbgx>  {
        /// <summary>
        /// Holds the recurrence serializer from the last call that took the recurrence branch. It
        /// is reassigned on each such call rather than set up in the constructor.
        /// </summary>
        private fybxl relativeYearlyRecurrenceSerializer;
        
        public static TimeChangeSerializer GetSerializer(string elementName, string xmlNamespace) {
            TimeChangeSerializer item = zisuh.wrqqn<TimeChangeSerializer>(xmlNamespace + "/" + elementName);
            if (item == null) {
                item = new TimeChangeSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(item);
            }
            return item;
        }
        
        public TimeChangeSerializer(string elementName, string xmlNamespace): base(elementName, xmlNamespace) {
        }
        
        /// <summary>
        /// Serializes an instance to a specified XmlWriter, wrapped in the configured element name and namespace when one is set.
        /// </summary>
        public override void mrrhq(XmlWriter writer, gcbgx obj) {
            if ((this.zimpc != null)) {
                writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            }
            ylrii.zvqnb(writer, obj.qqamv, "TimeZoneName", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            ylrii.zvqnb(writer, obj.mzqlr, "Offset", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            // The checks compare exact runtime types, so a subclass of oblro matches neither
            // branch. A boxed DateTime takes the second branch. A value of any other type, like a
            // null one, writes nothing between Offset and Time.
            if ((obj.mnody != null)) {
                if ((obj.mnody.GetType() == typeof(oblro))) {
                    this.relativeYearlyRecurrenceSerializer = fybxl.voami("RelativeYearlyRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.relativeYearlyRecurrenceSerializer.mrrhq(writer, ((oblro)(obj.mnody)));
                }
                if ((obj.mnody.GetType() == typeof(System.DateTime))) {
                    ylrii.jupmx(writer, ((System.DateTime)(obj.mnody)), "AbsoluteDate", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
                }
            }
            ylrii.jupmx(writer, obj.vieoi, "Time", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            if ((this.zimpc != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
