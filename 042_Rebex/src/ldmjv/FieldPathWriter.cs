/*
 * Writes a field path as an IndexedFieldURI, ExtendedFieldURI or FieldURI element, chosen by the
 * runtime type of the path value. Each of these is written by a helper writer fetched by element
 * name in the Exchange types namespace. Instances come from the same name-and-namespace lookup as
 * the order writer. The outer element is written only when bfqcs is set.
 */
namespace ldmjv {
    using System.Xml;

    
    internal class FieldPathWriter : kibgk {
        
        /// <summary>
        /// Each of these three fields holds the writer fetched for its type on the most recent
        /// Write call, and is reassigned on every matching call.
        /// </summary>
        private tcixc indexedFieldWriter;
        
        private fqanf extendedFieldWriter;
        
        private zzrbc fieldWriter;
        
        public static FieldPathWriter GetOrCreate(string localName, string namespaceUri) {
            FieldPathWriter writer = pkmgg.gkecb<FieldPathWriter>(((namespaceUri + "/") 
                        + localName));
            if ((writer == null)) {
                writer = new FieldPathWriter(localName, namespaceUri);
                pkmgg.oestg(writer);
            }
            return writer;
        }
        
        public FieldPathWriter(string localName, string namespaceUri) : 
                base(localName, namespaceUri) {
        }
        
        public void Write(XmlWriter writer, jiasz value) {
            if ((bfqcs != null)) {
                writer.WriteStartElement(zpcqj.pnthv(etshi), bfqcs, etshi);
            }
            // A null btpyz, or a type other than the three checked, leaves the element empty. The
            // checks compare exact types, so a subclass of eapnd, ubzlo or egpju matches none of
            // them.
            if ((value.btpyz != null)) {
                if ((value.btpyz.GetType() == typeof(eapnd))) {
                    indexedFieldWriter = tcixc.ivxgy("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    indexedFieldWriter.xailc(writer, ((eapnd)((object)value.btpyz)));
                }
                if ((value.btpyz.GetType() == typeof(ubzlo))) {
                    extendedFieldWriter = fqanf.iwqor("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    extendedFieldWriter.xailc(writer, ((ubzlo)((object)value.btpyz)));
                }
                if ((value.btpyz.GetType() == typeof(egpju))) {
                    fieldWriter = zzrbc.cxlpw("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    fieldWriter.xailc(writer, ((egpju)((object)value.btpyz)));
                }
            }
            if ((bfqcs != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
