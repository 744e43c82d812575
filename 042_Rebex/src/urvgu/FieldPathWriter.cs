/*
 * Writes one XML element that wraps a single field reference, picking the inner writer by the
 * exact runtime type of the value's njlhy member. Get caches instances under the key
 * elementNamespace + "/" + elementName, so one instance is shared by all callers that ask for the
 * same pair. The wrapper element is written only when qgdkq is set, and otherwise the inner
 * element is written on its own.
 */
using System.Xml;


namespace urvgu {
    internal class FieldPathWriter : kneyj {
        private tmvje indexedFieldWriter;
        private wlvru extendedFieldWriter;
        private vuknx fieldWriter;
        public static FieldPathWriter Get(string elementName, string elementNamespace) {
            // Get from cache.
            FieldPathWriter instance = anpth.ghoka<FieldPathWriter>(elementNamespace + "/" + elementName);
            if (instance == null) {
                // Create and save in cache.
                instance = new FieldPathWriter(elementName, elementNamespace);
                anpth.wnekf(instance);
            }
            return instance;
        }
        public FieldPathWriter(string elementName, string elementNamespace) : 
                base(elementName, elementNamespace) {
        }
        public void Write(XmlWriter writer, afaau value) {
            if ((this.qgdkq != null)) {
                // The prefix comes from the namespace rafxx, and qgdkq is the local name.
                writer.WriteStartElement(wcmtb.mcoxh(this.rafxx), this.qgdkq, this.rafxx);
            }
            if ((value.njlhy != null)) {
                // The checks compare exact types, so a subclass of rorxo, lgkwu or dqkyv matches
                // none of the three branches, and nothing is written inside the wrapper.
                if ((value.njlhy.GetType() == typeof(rorxo))) {
                    // The inner writer is looked up on each call and stored in a field of this
                    // cached instance, so it replaces whatever an earlier call left there.
                    this.indexedFieldWriter = tmvje.sfiik("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.indexedFieldWriter.dqdpb(writer, ((rorxo)((object)value.njlhy)));
                }
                if ((value.njlhy.GetType() == typeof(lgkwu))) {
                    this.extendedFieldWriter = wlvru.xvsgj("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.extendedFieldWriter.dqdpb(writer, ((lgkwu)((object)value.njlhy)));
                }
                if ((value.njlhy.GetType() == typeof(dqkyv))) {
                    this.fieldWriter = vuknx.nogev("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.fieldWriter.dqdpb(writer, ((dqkyv)((object)value.njlhy)));
                }
            }
            // This uses the same test as the opening tag, so the end tag is written only when a
            // start tag was.
            if ((this.qgdkq != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
