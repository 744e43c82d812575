/*
 * Writes a DMY-based type with an optional PhoneCallId child, together with that child. HPD writes
 * the base fields inline and then passes value.DX to CPD under the PhoneCallId name when it is not
 * null. CPD writes a single Id element in the types namespace.
 */
namespace Rebex.Exchange {
    using System.Xml;
    using System.Xml.Serialization;
    
    
    internal class HPD : VTY<EKP> {
        
        private DMY baseSerializer;
        
        private CPD phoneCallIdSerializer;
        
        public HPD(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
            // The null element name makes the base fields appear directly inside this element,
            // ahead of PhoneCallId.
            this.baseSerializer = DMY.YT(null, xmlNamespace);
        }
        
        public static HPD YT(string elementName, string xmlNamespace) {
            HPD serializer = CW.I<HPD>(xmlNamespace + "/" + elementName);
            if ((serializer == null)) {
                serializer = new HPD(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }
        
        public override void ZT(System.Xml.XmlWriter writer, EKP value) {
            if ((this.ElementName != null)) {
                writer.WriteStartElement(RTY.Q(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }
            this.baseSerializer.ZT(writer, ((GND)(value)));
            // A null DX leaves out PhoneCallId, and the element holds only the base fields.
            if ((value.DX != null)) {
                this.phoneCallIdSerializer = CPD.YT("PhoneCallId", "http://schemas.microsoft.com/exchange/services/2006/messages");
                this.phoneCallIdSerializer.ZT(writer, value.DX);
            }
            if ((this.ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    internal class CPD : VTY<QKP> {
        
        public CPD(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
        }
        
        public static CPD YT(string elementName, string xmlNamespace) {
            CPD serializer = CW.I<CPD>(xmlNamespace + "/" + elementName);
            if ((serializer == null)) {
                serializer = new CPD(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }
        
        public override void ZT(System.Xml.XmlWriter writer, QKP value) {
            if ((this.ElementName != null)) {
                writer.WriteStartElement(RTY.Q(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }
            // Id is written without any null test, and it passes STY.D where most fields in these
            // files pass STY.Z.
            ValueWriter.D(writer, value.Z, "Id", "http://schemas.microsoft.com/exchange/services/2006/types", STY.D);
            if ((this.ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
