/*
 * Writes the content shared by created, deleted, free/busy-changed, new-mail, modified and
 * moved/copied events. It writes the Watermark through BaseNotificationEventSerializer, then
 * TimeStamp, then an ItemId or FolderId chosen by the exact runtime type of value.trkyd, then an
 * optional ParentFolderId. ModifiedEventSerializer and MovedCopiedEventSerializer fetch it with a
 * null element name and call it before adding their own fields. NotificationSerializer uses it
 * directly under four event element names.
 */
namespace xxeeh {
    using System.CodeDom.Compiler;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    
    internal class ObjectChangedEventSerializer : sqdeb<uhdpu> {

        private BaseNotificationEventSerializer baseEventSerializer;
        private rnnuv itemIdSerializer;
        private mhbms folderIdSerializer;
        /// <summary>
        /// Returns the instance kept under namespace, slash and element name. A null element name
        /// gives a separate instance from any named one.
        /// </summary>
        public static ObjectChangedEventSerializer Get(string elementName, string xmlNamespace)  
        {
            ObjectChangedEventSerializer serializer = zisuh.wrqqn<ObjectChangedEventSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null) { 
                serializer = new ObjectChangedEventSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }
    
        public ObjectChangedEventSerializer(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace)
        {
            // The base serializer is fetched with a null element name, so the Watermark is written
            // inside this serializer's element.
            baseEventSerializer = BaseNotificationEventSerializer.Get(null, xmlNamespace);
        }
    
        public override void mrrhq(System.Xml.XmlWriter writer, uhdpu value) { 
            if (zimpc != null) {
                writer.WriteStartElement (xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            // uhdpu is passed as zqhni, so the Watermark always precedes TimeStamp.
            baseEventSerializer.mrrhq(writer, value);
            // TimeStamp has no presence flag here and is written on every call.
            ylrii.jupmx(writer, value.oricc, @"TimeStamp", @"http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            if (value.trkyd != null) {
                // The comparison is by exact type. An ItemId is written only for a rollb, and a
                // FolderId only for a ckbux. A subclass of either, or any other type, writes no ID
                // element.
                if ((value.trkyd.GetType() == typeof(rollb))) {
                    itemIdSerializer = rnnuv.wlalw("ItemId", @"http://schemas.microsoft.com/exchange/services/2006/types");
                    itemIdSerializer.mrrhq(writer, ((rollb)(value.trkyd)));
                }
                if ((value.trkyd.GetType() == typeof(ckbux))) {
                    folderIdSerializer = mhbms.dizoi("FolderId", @"http://schemas.microsoft.com/exchange/services/2006/types");
                    folderIdSerializer.mrrhq(writer, ((ckbux)(value.trkyd)));
                }
            }
            if (value.syynu != null) {
                // Reuses the folderIdSerializer field with the ParentFolderId name, replacing
                // whichever FolderId instance the branch above may have stored.
                folderIdSerializer = mhbms.dizoi("ParentFolderId", @"http://schemas.microsoft.com/exchange/services/2006/types");
                folderIdSerializer.mrrhq(writer, value.syynu);
            }
            if (zimpc != null) {
                writer.WriteEndElement();
            }
        }
    }
}
