/*
 * Writes a time zone as XML: TimeZoneName and BaseOffset values, then optional Standard and
 * Daylight children. TimeChangeSerializer writes both children, and only the element name passed
 * to GetSerializer differs between them. As a result, the same time-change layout appears under
 * two different tags.
 */
using System.Xml.Serialization;
using System.Xml;
namespace xxeeh {
    /// <summary>
    /// Serializer for a time zone with base offset and standard and daylight changes.
    /// </summary>
    internal class TimeZoneSerializer: sqdeb<yorei>  {
        /// <summary>
        /// Reused for both children. After a call that writes both, it holds the serializer
        /// obtained for Daylight.
        /// </summary>
        private TimeChangeSerializer timeChangeSerializer;
        
        public static TimeZoneSerializer GetSerializer(string elementName, string xmlNamespace) {
            TimeZoneSerializer item = zisuh.wrqqn<TimeZoneSerializer>(xmlNamespace + "/" + elementName);
            if (item == null) {
                item = new TimeZoneSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(item);
            }
            return item;
        }
        
        public TimeZoneSerializer(string elementName, string xmlNamespace): base(elementName, xmlNamespace) {
        }
        
        /// <summary>
        /// Serializes an instance to a specified XmlWriter, wrapped in the configured element name and namespace when one is set.
        /// </summary>
        public override void mrrhq(XmlWriter writer, yorei obj) {
            if ((this.zimpc != null)) {
                writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            }
            ylrii.zvqnb(writer, obj.babgz, "TimeZoneName", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            ylrii.zvqnb(writer, obj.suazg, "BaseOffset", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            // Each child is skipped when its object is null; for example, a zone with only fawaj
            // set writes Standard and no Daylight. Standard always comes before Daylight, as fixed
            // by the order of these two steps.
            if ((obj.fawaj != null)) {
                this.timeChangeSerializer = TimeChangeSerializer.GetSerializer("Standard", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.timeChangeSerializer.mrrhq(writer, obj.fawaj);
            }
            if ((obj.kbpep != null)) {
                this.timeChangeSerializer = TimeChangeSerializer.GetSerializer("Daylight", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.timeChangeSerializer.mrrhq(writer, obj.kbpep);
            }
            if ((this.zimpc != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
