using System.Xml.Serialization;
using System.Xml;
namespace xxeeh {
    /// <summary>
    /// Serializer for a time zone transition and its target.
    /// </summary>
    internal class TransitionSerializer: sqdeb<dtvdv>  {
        /// <summary>
        /// Fetched only when a target is present, under the element name "To".
        /// </summary>
        private TransitionTargetSerializer targetSerializer;
        
        public static TransitionSerializer GetSerializer(string elementName, string xmlNamespace) {
            // The instance fetched with a null element name is cached separately from the named
            // ones and writes only the inner content.
            TransitionSerializer item = zisuh.wrqqn<TransitionSerializer>(xmlNamespace + "/" + elementName);
            if (item == null) {
                item = new TransitionSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(item);
            }
            return item;
        }
        
        public TransitionSerializer(string elementName, string xmlNamespace): base(elementName, xmlNamespace) {
        }
        
        /// <summary>
        /// Serializes an instance to a specified XmlWriter, wrapped in the configured element name and namespace when one is set.
        /// </summary>
        public override void mrrhq(XmlWriter writer, dtvdv obj) {
            if ((this.zimpc != null)) {
                writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            }
            // A transition without a target writes no child; with a wrapper set, the element is
            // then empty.
            if ((obj.dzhlh != null)) {
                this.targetSerializer = TransitionTargetSerializer.GetSerializer("To", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.targetSerializer.mrrhq(writer, obj.dzhlh);
            }
            if ((this.zimpc != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
