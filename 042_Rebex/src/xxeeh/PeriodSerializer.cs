using System.Xml.Serialization;
using System.Xml;
namespace xxeeh {
    /// <summary>
    /// Serializer for a time zone period (bias, name and id).
    /// </summary>
    internal class PeriodSerializer: sqdeb<xlpjy>  {
        /// <summary>
        /// The cache is keyed by namespace and element name; callers above always ask for "Period"
        /// in the types namespace.
        /// </summary>
        public static PeriodSerializer GetSerializer(string elementName, string xmlNamespace) {
            PeriodSerializer item = zisuh.wrqqn<PeriodSerializer>(xmlNamespace + "/" + elementName);
            if (item == null) {
                item = new PeriodSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(item);
            }
            return item;
        }
        
        public PeriodSerializer(string elementName, string xmlNamespace): base(elementName, xmlNamespace) {
        }
        
        /// <summary>
        /// Serializes an instance to a specified XmlWriter, wrapped in the configured element name and namespace when one is set.
        /// </summary>
        public override void mrrhq(XmlWriter writer, xlpjy obj) {
            if ((this.zimpc != null)) {
                writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            }
            // Bias, Name and Id are all passed with the same flag, in this order, which sets the
            // child element order.
            ylrii.zvqnb(writer, obj.stywc, "Bias", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            ylrii.zvqnb(writer, obj.cmlvx, "Name", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            ylrii.zvqnb(writer, obj.mpdrm, "Id", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            // This closes the wrapper only if one was opened, keeping start and end elements
            // balanced.
            if ((this.zimpc != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
