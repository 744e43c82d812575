/*
 * Gets a shared instance of this type by namespace and name, creating one and handing it to
 * ttmob.xaxxz when the lookup finds none, and writes itself to XML as an empty element.
 */
namespace nfynz {
    using System.Xml;
    
    
    internal class mivcz
        : onomh {
        
        public static mivcz vzxdv(string name, string namespaceUri) {
            // The lookup key joins namespace and name with a slash, so "urn:a" and "item" give
            // "urn:a/item".
            mivcz instance = ttmob.tflfg<mivcz>(namespaceUri + "/" + name);
            if ((instance == null)) {
                instance = new mivcz(name, namespaceUri);
                ttmob.xaxxz(instance);
            }
            return instance;
        }
        
        public mivcz(string name, string namespaceUri)
            : base(name, namespaceUri) {
        }
        
        /// <summary>
        /// <para>Writes an element value to XML.</para>
        /// </summary>
        public void cdzeo(
                    System.Xml.XmlWriter writer,
                    jhhwy context) {
            
            if ((this.icqhm != null)) {
                // Nothing is written when icqhm is null.
                writer.WriteStartElement(avfvd.foffb(this.bryac), this.icqhm, this.bryac);
            }
            
            // This repeats the start check so every end call matches a start call.
            if ((this.icqhm != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
