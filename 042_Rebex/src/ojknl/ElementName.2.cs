/*
 * Returns an existing element name found by namespace and name, or creates and registers one, and
 * writes it as an empty XML element.
 */
namespace ojknl {
    using System.Xml;
    
    using Rebex.Net;
    using Rebex.Security.Certificates;
    
    
    /// <remarks/>
    /// <internal/>
    internal class ElementName : vbfwm {
        
        public static ElementName GetOrCreate(string name, string ns) {
            // Key joins namespace and name with a slash: ns "urn:x", name "a" gives "urn:x/a".
            ElementName elementName = gwqmp.iwrve<ElementName>(ns + "/" + name);
            if (elementName == null) {
                elementName = new ElementName(name, ns);
                gwqmp.awksk(elementName);
            }
            return elementName;
        }
        
        public ElementName(string name, string ns) : base(name, ns) {
        }
        
        public void WriteTo(System.Xml.XmlWriter writer, jvrdp context) {
            if (kzayj != null) {
                writer.WriteStartElement(sijpv.gksiz(veqot), kzayj, veqot);
            }
            // Ending right after starting writes an empty element; with kzayj null nothing is
            // written.
            if (kzayj != null) {
                writer.WriteEndElement();
            }
        }
	}
}
