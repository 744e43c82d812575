/*
 * Writes a type that adds no fields to DMY: PPD opens its element when it has a name and writes
 * only what the DMY serializer with a null name produces for the base fields.
 */
namespace Rebex.Exchange {
    using System.Xml;
    using System.Xml.Serialization;
    
    
    internal class PPD : VTY<LKP> {
        
        private DMY baseSerializer;
        
        public PPD(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
            // The null element name keeps the base serializer from opening an element of its own,
            // so its fields land directly inside this one.
            this.baseSerializer = DMY.YT(null, xmlNamespace);
        }
        
        public static PPD YT(string elementName, string xmlNamespace) {
            PPD serializer = CW.I<PPD>(xmlNamespace + "/" + elementName);
            if ((serializer == null)) {
                serializer = new PPD(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }
        
        public override void ZT(System.Xml.XmlWriter writer, LKP value) {
            if ((this.ElementName != null)) {
                writer.WriteStartElement(RTY.Q(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }
            this.baseSerializer.ZT(writer, ((GND)(value)));
            if ((this.ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
