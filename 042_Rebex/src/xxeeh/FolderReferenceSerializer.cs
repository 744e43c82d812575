/*
 * Writes a folder reference whose only content is an optional FolderId element in the types
 * namespace, taken from value.oohni. A null oohni gives an empty wrapper element, or no output at
 * all when zimpc is also null.
 */
namespace xxeeh {
    using System.CodeDom.Compiler;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    
    internal class FolderReferenceSerializer : sqdeb<iljak> {

        private mhbms folderIdSerializer;
        /// <summary>
        /// Returns the instance registered under the namespace-slash-element-name key, or creates
        /// one and passes it to zisuh.gbcdu.
        /// </summary>
        public static FolderReferenceSerializer Get(string elementName, string xmlNamespace)  
        {
            FolderReferenceSerializer serializer = zisuh.wrqqn<FolderReferenceSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null) { 
                serializer = new FolderReferenceSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }
    
        public FolderReferenceSerializer(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace)
        {
        }
    
        public override void mrrhq(System.Xml.XmlWriter writer, iljak value) { 
            if (zimpc != null) {
                writer.WriteStartElement (xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            if (value.oohni != null) {
                // The FolderId serializer is fetched on every call and kept in the field, so the
                // field holds whatever the latest write obtained.
                folderIdSerializer = mhbms.dizoi("FolderId", @"http://schemas.microsoft.com/exchange/services/2006/types");
                folderIdSerializer.mrrhq(writer, value.oohni);
            }
            if (zimpc != null) {
                writer.WriteEndElement();
            }
        }
    }
}
