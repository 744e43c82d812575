/*
 * Writes an Order as an optional wrapper element around an "Order" value taken from the enum in
 * o.jnisc. It uses the same cache-backed GetSerializer pattern as FieldOrderSerializer.
 */
namespace ojexk {
    using System;
    
    
    internal class SortOrderSerializer : ejeuo {
        
        public static SortOrderSerializer GetSerializer(string defaultNs, string schemaNs) {
            SortOrderSerializer cacheObj = ((SortOrderSerializer)(mluwk.sivpe<SortOrderSerializer>((schemaNs + ("/" + defaultNs)))));
            if ((cacheObj == null)) {
                cacheObj = new SortOrderSerializer(defaultNs, schemaNs);
                mluwk.ipeum(cacheObj);
            }
            return cacheObj;
        }
        
        public SortOrderSerializer(string xmlnsName, string xmlnsUri) : 
                base(xmlnsName, xmlnsUri) {
        }
        
        public void Serialize(System.Xml.XmlWriter writer, Order o) {
            if ((mfkyg != null)) {
                writer.WriteStartElement(aqygr.bisub(ycsbe), mfkyg, ycsbe);
            }
            // Serialize makes this call every time, with no null test on o.jnisc. Only the wrapper
            // around it depends on mfkyg.
            cygqj.yoqup(writer, ((System.Enum)(o.jnisc)), "Order", "http://schemas.microsoft.com/exchange/services/2006/types", zlrvw.eryhb);
            if ((mfkyg != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
