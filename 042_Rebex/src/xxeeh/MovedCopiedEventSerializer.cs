/*
 * Writes a moved or copied event, used by NotificationSerializer for both MovedEvent and
 * CopiedEvent. It writes the common changed-event content first. It then writes the old location,
 * which is either an OldFolderId or an OldItemId depending on the runtime type of value.latjy, and
 * then an optional OldParentFolderId.
 */
namespace xxeeh {
    using System.CodeDom.Compiler;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    
    internal class MovedCopiedEventSerializer : sqdeb<auzul> {

        private ObjectChangedEventSerializer changedEventSerializer;
        private mhbms folderIdSerializer;
        private rnnuv itemIdSerializer;
        public static MovedCopiedEventSerializer Get(string elementName, string xmlNamespace)  
        {
            MovedCopiedEventSerializer serializer = zisuh.wrqqn<MovedCopiedEventSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null) { 
                serializer = new MovedCopiedEventSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }
    
        public MovedCopiedEventSerializer(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace)
        {
            // Changed-event serializer with a null element name, reused for every write from this
            // instance.
            changedEventSerializer = ObjectChangedEventSerializer.Get(null, xmlNamespace);
        }
    
        public override void mrrhq(System.Xml.XmlWriter writer, auzul value) { 
            if (zimpc != null) {
                writer.WriteStartElement (xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            changedEventSerializer.mrrhq(writer, value);
            if (value.latjy != null) {
                // The exact-type comparison means a subclass of ckbux or rollb matches neither
                // branch. Such a latjy, or one of any other type, writes no old-ID element.
                if ((value.latjy.GetType() == typeof(ckbux))) {
                    folderIdSerializer = mhbms.dizoi("OldFolderId", @"http://schemas.microsoft.com/exchange/services/2006/types");
                    folderIdSerializer.mrrhq(writer, ((ckbux)(value.latjy)));
                }
                if ((value.latjy.GetType() == typeof(rollb))) {
                    // The item-ID serializer is fetched and stored only when latjy is exactly a
                    // rollb.
                    itemIdSerializer = rnnuv.wlalw("OldItemId", @"http://schemas.microsoft.com/exchange/services/2006/types");
                    itemIdSerializer.mrrhq(writer, ((rollb)(value.latjy)));
                }
            }
            if (value.ejfvm != null) {
                // Reuses the folderIdSerializer field under a different element name, so after
                // this line the field holds the OldParentFolderId instance.
                folderIdSerializer = mhbms.dizoi("OldParentFolderId", @"http://schemas.microsoft.com/exchange/services/2006/types");
                folderIdSerializer.mrrhq(writer, value.ejfvm);
            }
            if (zimpc != null) {
                writer.WriteEndElement();
            }
        }
    }
}
