/*
 * Shares one property instance per namespace and name through a lookup, and writes an item's start
 * date as a StartDate element, wrapped in an outer element when dyosp is set.
 */
namespace dfxzw {
    using System.Xml;
    
    internal class StartDateProperty : jhjoh {
        public static StartDateProperty GetOrCreate(string name, string namespaceUri) {
            // The lookup key joins the namespace and name with a slash, so namespace "u" and name
            // "a" give "u/a".
            StartDateProperty property = yqgjo.qqbsc<StartDateProperty>((namespaceUri + ("/" + name)));
            if ((property == null)) {
                property = new StartDateProperty(name, namespaceUri);
                // Registers the new instance so later calls with the same key reuse it.
                yqgjo.sqqjo(property);
            }
            return property;
        }
        
        public StartDateProperty(string name, string namespaceUri) : 
                base(name, namespaceUri) {
        }
        
        public void WriteXml(System.Xml.XmlWriter writer, waaax item) {
            if ((this.dyosp != null)) {
                writer.WriteStartElement(iiord.wmehy(this.tnthx), this.dyosp, this.tnthx);
            }
            cfhcg.yxamh(writer, item.moavd, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", mnkkb.hneej);
            // Repeats the earlier check so the end element is written only when a start element
            // was opened.
            if ((this.dyosp != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
