using System.Xml.Serialization;
using System.Xml;
namespace xxeeh {
    /// <summary>
    /// Serializer for a location with display name, annotation and postal address.
    /// </summary>
    internal class LocationSerializer: sqdeb<mwqqa>  {
        /// <summary>
        /// Fetched only when a postal address is present.
        /// </summary>
        private nqmou postalAddressSerializer;
        
        public static LocationSerializer GetSerializer(string elementName, string xmlNamespace) {
            // Instances are cached per namespace and element name, so every lookup of the same
            // location element returns one shared serializer.
            LocationSerializer item = zisuh.wrqqn<LocationSerializer>(xmlNamespace + "/" + elementName);
            if (item == null) {
                item = new LocationSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(item);
            }
            return item;
        }
        
        public LocationSerializer(string elementName, string xmlNamespace): base(elementName, xmlNamespace) {
        }
        
        /// <summary>
        /// Serializes an instance to a specified XmlWriter, wrapped in the configured element name and namespace when one is set.
        /// </summary>
        public override void mrrhq(XmlWriter writer, mwqqa obj) {
            if ((this.zimpc != null)) {
                writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            }
            // DisplayName and Annotation are always passed on in this order, whether or not they
            // are set.
            ylrii.zvqnb(writer, obj.qnodl, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            ylrii.zvqnb(writer, obj.pubdh, "Annotation", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            // A null address writes no PostalAddress element; when one is present it always comes
            // after DisplayName and Annotation.
            if ((obj.epfry != null)) {
                this.postalAddressSerializer = nqmou.mhkoi("PostalAddress", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.postalAddressSerializer.mrrhq(writer, obj.epfry);
            }
            if ((this.zimpc != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
