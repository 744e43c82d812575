/*
 * Looks up or creates cached element names, and writes each one to an XmlWriter as an element with
 * no content.
 */
namespace kdvxj {
    using System.Xml;
    
    internal class EmptyElementName : gtmwp {
        
        public static EmptyElementName GetOrCreate(string name, string namespaceUri) {
            // The cache key joins namespace and name with a slash, so "urn:a" and "item" give
            // "urn:a/item".
            EmptyElementName element = qxixe.pkjiu<EmptyElementName>((namespaceUri + ("/" + name)));
            if ((element == null)) {
                element = new EmptyElementName(name, namespaceUri);
                // Registering the new instance lets later calls with the same pair return it.
                qxixe.vsqbl(element);
            }
            return element;
        }
        
        public EmptyElementName(string name, string namespaceUri) : 
                base(name, namespaceUri) {
        }
        
        public void WriteTo(System.Xml.XmlWriter writer, nejfw context) {
            // Nothing is written when wfsfa is null.
            if ((this.wfsfa != null)) {
                writer.WriteStartElement(sdppl.grrwr(this.xslyp), this.wfsfa, this.xslyp);
            }
            if ((this.wfsfa != null)) {
                // Closing straight after opening leaves the element empty.
                writer.WriteEndElement();
            }
        }
    }
}
