using System.Xml.Serialization;
using System.Xml;
using System;
namespace xxeeh {
    /// <summary>
    /// Serializer for a transition that happens at an absolute date and time.
    /// </summary>
    internal class AbsoluteDateTransitionSerializer: sqdeb<pfdgj>  {
        /// <summary>
        /// Unnamed base serializer, so the shared transition content is written into this element
        /// without an extra wrapper.
        /// </summary>
        private TransitionSerializer transitionSerializer;
        
        public static AbsoluteDateTransitionSerializer GetSerializer(string elementName, string xmlNamespace) {
            AbsoluteDateTransitionSerializer item = zisuh.wrqqn<AbsoluteDateTransitionSerializer>(xmlNamespace + "/" + elementName);
            if (item == null) {
                item = new AbsoluteDateTransitionSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(item);
            }
            return item;
        }
        
        public AbsoluteDateTransitionSerializer(string elementName, string xmlNamespace): base(elementName, xmlNamespace) {
            // This is fetched once at construction time and reused, unlike the per-call fetches in
            // the other serializers.
            this.transitionSerializer = TransitionSerializer.GetSerializer(null, xmlNamespace);
        }
        
        /// <summary>
        /// Serializes an instance to a specified XmlWriter, wrapped in the configured element name and namespace when one is set.
        /// </summary>
        public override void mrrhq(XmlWriter writer, pfdgj obj) {
            if ((this.zimpc != null)) {
                writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            }
            // The shared transition content, the To target, must come before DateTime to keep the
            // child order.
            transitionSerializer.mrrhq(writer, obj);
            ylrii.jupmx(writer, obj.vrldp, "DateTime", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            if ((this.zimpc != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
