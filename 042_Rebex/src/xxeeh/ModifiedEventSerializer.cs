/*
 * Writes a modified-object event. ObjectChangedEventSerializer writes the common changed-event
 * content first, inside the same element. An UnreadCount element follows only when value.nmucs is
 * set.
 */
namespace xxeeh {
    using System.CodeDom.Compiler;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    
    internal class ModifiedEventSerializer : sqdeb<mjzkw> {

        private ObjectChangedEventSerializer changedEventSerializer;
        /// <summary>
        /// Looks up or creates the instance keyed by namespace, a slash and element name.
        /// </summary>
        public static ModifiedEventSerializer Get(string elementName, string xmlNamespace)  
        {
            ModifiedEventSerializer serializer = zisuh.wrqqn<ModifiedEventSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null) { 
                serializer = new ModifiedEventSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }
    
        public ModifiedEventSerializer(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace)
        {
            // Fetched with a null element name, so the changed-event fields are written directly
            // into this serializer's element rather than a nested one.
            changedEventSerializer = ObjectChangedEventSerializer.Get(null, xmlNamespace);
        }
    
        public override void mrrhq(System.Xml.XmlWriter writer, mjzkw value) { 
            if (zimpc != null) {
                writer.WriteStartElement (xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            // mjzkw is passed where uhdpu is expected. Watermark, TimeStamp and the IDs therefore
            // come before UnreadCount.
            changedEventSerializer.mrrhq(writer, value);
            // nmucs controls whether the count is written. A false flag with ejwei equal to 0
            // writes nothing, which is different from writing an UnreadCount of 0.
            if (value.nmucs) {
                ylrii.kivny(writer, value.ejwei, @"UnreadCount", @"http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            if (zimpc != null) {
                writer.WriteEndElement();
            }
        }
    }
}
