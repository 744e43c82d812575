using System.Xml.Serialization;
using System.Xml;
namespace xxeeh {
    /// <summary>
    /// Serializer for an element holding a single start time.
    /// </summary>
    internal class StartTimeSerializer: sqdeb<wsamv>  {
        /// <summary>
        /// The key combines namespace and element name, so the same element name under another
        /// namespace gets a separate instance.
        /// </summary>
        public static StartTimeSerializer GetSerializer(string elementName, string xmlNamespace) {
            StartTimeSerializer item = zisuh.wrqqn<StartTimeSerializer>(xmlNamespace + "/" + elementName);
            if (item == null) {
                item = new StartTimeSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(item);
            }
            return item;
        }
        
        public StartTimeSerializer(string elementName, string xmlNamespace): base(elementName, xmlNamespace) {
        }
        
        /// <summary>
        /// Serializes an instance to a specified XmlWriter, wrapped in the configured element name and namespace when one is set.
        /// </summary>
        public override void mrrhq(XmlWriter writer, wsamv obj) {
            // With a null element name no wrapper is written, and Start goes straight into
            // whatever element the caller has open.
            if ((this.zimpc != null)) {
                writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            }
            // The only child, always handed to the writer helper whether or not the value is set.
            ylrii.jupmx(writer, obj.fbeiy, "Start", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            if ((this.zimpc != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
