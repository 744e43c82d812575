/*
 * Writes an Order element in the Exchange types namespace, optionally inside an outer element.
 * Instances are looked up by name and namespace and created only when none is found.
 */
namespace ldmjv {
    using System.Xml;

    
    internal class FieldOrderWriter : kibgk {
        
        /// <summary>
        /// The lookup key is namespaceUri, a slash, then localName, so "n" and "A" give "n/A". A
        /// new writer is passed to pkmgg.oestg only when the lookup returns null.
        /// </summary>
        public static FieldOrderWriter GetOrCreate(string localName, string namespaceUri) {
            FieldOrderWriter writer = pkmgg.gkecb<FieldOrderWriter>(((namespaceUri + "/") 
                        + localName));
            if ((writer == null)) {
                writer = new FieldOrderWriter(localName, namespaceUri);
                pkmgg.oestg(writer);
            }
            return writer;
        }
        
        public FieldOrderWriter(string localName, string namespaceUri) : 
                base(localName, namespaceUri) {
        }
        
        public void Write(XmlWriter writer, vkjsr value) {
            if ((bfqcs != null)) {
                writer.WriteStartElement(zpcqj.pnthv(etshi), bfqcs, etshi);
            }
            jkufc.kpkvb(writer, value.dtlhw, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", zboiw.frbbv);
            if ((bfqcs != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
