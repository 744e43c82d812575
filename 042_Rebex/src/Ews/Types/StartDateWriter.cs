/*
 * Writes a DateRange's start date as XML, optionally inside a wrapper element described by this
 * instance. GetOrCreate shares instances through a cache keyed by namespace and local name.
 */
namespace Ews.Types {
    
    
    internal class StartDateWriter : ElementDescriptor {
        
        public static StartDateWriter GetOrCreate(string localName, string namespaceUri) {
            // The key joins namespace and name with a slash, so "urn:a" and "Item" give
            // "urn:a/Item".
            StartDateWriter q = ElementCache.Find<StartDateWriter>(namespaceUri + "/" + localName);
            if ((q == null)) {
                q = new StartDateWriter(localName, namespaceUri);
                ElementCache.Add(q);
            }
            return q;
        }
        
        public StartDateWriter(string localName, string namespaceUri) : 
                base(localName, namespaceUri) {
        }
        
        public void Write(System.Xml.XmlWriter writer, DateRange value) {
            // A null LocalName writes the StartDate element bare, with no wrapper; the matching
            // check below keeps start and end elements balanced.
            if ((this.@LocalName != null)) {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), this.@LocalName, NamespaceUri);
            }
            XmlValueWriter.WriteElement(writer, value.@StartDate, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", DateFormat.Date);
            if ((this.@LocalName != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
