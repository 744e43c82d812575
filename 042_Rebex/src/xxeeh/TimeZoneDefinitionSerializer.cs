/*
 * Writes a time zone definition: Id and Name values, then an optional Periods list, an optional
 * TransitionsGroups list and an optional Transitions element. Periods and groups are handed item
 * by item to PeriodSerializer and TransitionsGroupSerializer. The Transitions element reuses
 * TransitionsGroupSerializer under a different element name, so it gets the same layout as each
 * group: Id plus transitions.
 */
using System.Xml.Serialization;
using System.Xml;
namespace xxeeh {
    /// <summary>
    /// Serializer for a time zone definition with periods, transition groups and transitions.
    /// </summary>
    internal class TimeZoneDefinitionSerializer: sqdeb<xbuur>  {
        private PeriodSerializer periodSerializer;
        
        /// <summary>
        /// Used both for the group loop and for the Transitions step. Each assignment replaces
        /// whatever instance was held before.
        /// </summary>
        private TransitionsGroupSerializer transitionsGroupSerializer;
        
        public static TimeZoneDefinitionSerializer GetSerializer(string elementName, string xmlNamespace) {
            TimeZoneDefinitionSerializer item = zisuh.wrqqn<TimeZoneDefinitionSerializer>(xmlNamespace + "/" + elementName);
            if (item == null) {
                item = new TimeZoneDefinitionSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(item);
            }
            return item;
        }
        
        public TimeZoneDefinitionSerializer(string elementName, string xmlNamespace): base(elementName, xmlNamespace) {
        }
        
        /// <summary>
        /// Serializes an instance to a specified XmlWriter, wrapped in the configured element name and namespace when one is set.
        /// </summary>
        public override void mrrhq(XmlWriter writer, xbuur obj) {
            if ((this.zimpc != null)) {
                writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            }
            ylrii.zvqnb(writer, obj.twsvi, "Id", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            ylrii.zvqnb(writer, obj.ouxsj, "Name", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            // A null array writes no Periods wrapper at all, while an empty array still writes an
            // empty Periods element. The wrapper uses the literal prefix "t" rather than a prefix
            // derived from the namespace.
            if ((obj.npuvm != null)) {
                writer.WriteStartElement("t", "Periods", "http://schemas.microsoft.com/exchange/services/2006/types");
                xlpjy[] periods = obj.npuvm;
                for (int index = 0; index < periods.Length; index++) {
                    xlpjy item = periods[index];
                    // The lookup runs again for every item with the same key, so three periods
                    // mean three GetSerializer calls, each asking for the Period key.
                    this.periodSerializer = PeriodSerializer.GetSerializer("Period", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.periodSerializer.mrrhq(writer, item);
                }
                writer.WriteEndElement();
            }
            if ((obj.obzrp != null)) {
                writer.WriteStartElement("t", "TransitionsGroups", "http://schemas.microsoft.com/exchange/services/2006/types");
                yulli[] groups = obj.obzrp;
                for (int index = 0; index < groups.Length; index++) {
                    yulli item = groups[index];
                    this.transitionsGroupSerializer = TransitionsGroupSerializer.GetSerializer("TransitionsGroup", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.transitionsGroupSerializer.mrrhq(writer, item);
                }
                writer.WriteEndElement();
            }
            // Unlike the two lists above, this writes a single object with no extra wrapper. The
            // Transitions element name comes from the serializer key itself.
            if ((obj.dkrks != null)) {
                this.transitionsGroupSerializer = TransitionsGroupSerializer.GetSerializer("Transitions", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.transitionsGroupSerializer.mrrhq(writer, obj.dkrks);
            }
            if ((this.zimpc != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
