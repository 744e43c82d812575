using System.Xml.Serialization;
using System.Xml;
using System;
namespace xxeeh {
    /// <summary>
    /// Serializer for the target of a time zone transition.
    /// </summary>
    internal class TransitionTargetSerializer: sqdeb<wicxz>  {
        /// <summary>
        /// The key is namespace plus "/" plus element name, so the "To" serializer is one shared
        /// instance.
        /// </summary>
        public static TransitionTargetSerializer GetSerializer(string elementName, string xmlNamespace) {
            TransitionTargetSerializer item = zisuh.wrqqn<TransitionTargetSerializer>(xmlNamespace + "/" + elementName);
            if (item == null) {
                item = new TransitionTargetSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(item);
            }
            return item;
        }
        
        public TransitionTargetSerializer(string elementName, string xmlNamespace): base(elementName, xmlNamespace) {
        }
        
        /// <summary>
        /// Serializes an instance to a specified XmlWriter, wrapped in the configured element name and namespace when one is set.
        /// </summary>
        public override void mrrhq(XmlWriter writer, wicxz obj) {
            if ((this.zimpc != null)) {
                writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            }
            // The kind value is boxed to System.Enum so the writer helper can take any enum type.
            ylrii.rjvsn(writer, ((System.Enum)(obj.uhhxr)), "Kind", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            // Writes the text content after the Kind value has been written.
            ylrii.ipvdi(writer, obj.xdwux);
            if ((this.zimpc != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
