/*
 * Writes a DMY-based type with an optional PhoneCallInformation child, together with that child.
 * JPD writes the base fields inline and then, when value.YX is not null, passes it to KPD. KPD
 * writes PhoneCallState, ConnectionFailureCause and SIPResponseText every time, and
 * SIPResponseCode only when its flag is set, all in the types namespace.
 */
namespace Rebex.Exchange {
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    
    
    internal class JPD : VTY<MKP> {
        
        private DMY baseSerializer;
        
        private KPD phoneCallInformationSerializer;
        
        public JPD(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
            // The null element name makes the base fields appear directly inside this element,
            // ahead of PhoneCallInformation.
            this.baseSerializer = DMY.YT(null, xmlNamespace);
        }
        
        public static JPD YT(string elementName, string xmlNamespace) {
            JPD serializer = CW.I<JPD>(xmlNamespace + "/" + elementName);
            if ((serializer == null)) {
                serializer = new JPD(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }
        
        public override void ZT(System.Xml.XmlWriter writer, MKP value) {
            if ((this.ElementName != null)) {
                writer.WriteStartElement(RTY.Q(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }
            this.baseSerializer.ZT(writer, ((GND)(value)));
            // A null YX leaves out PhoneCallInformation, so the element contains only the base
            // fields.
            if ((value.YX != null)) {
                this.phoneCallInformationSerializer = KPD.YT("PhoneCallInformation", "http://schemas.microsoft.com/exchange/services/2006/messages");
                this.phoneCallInformationSerializer.ZT(writer, value.YX);
            }
            if ((this.ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    internal class KPD : VTY<AKP> {
        
        public KPD(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
        }
        
        public static KPD YT(string elementName, string xmlNamespace) {
            KPD serializer = CW.I<KPD>(xmlNamespace + "/" + elementName);
            if ((serializer == null)) {
                serializer = new KPD(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }
        
        /// <summary>
        /// KPD has no base serializer, so its output starts directly with PhoneCallState.
        /// </summary>
        public override void ZT(System.Xml.XmlWriter writer, AKP value) {
            if ((this.ElementName != null)) {
                writer.WriteStartElement(RTY.Q(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }
            // Both enums are cast to System.Enum, which decides the ValueWriter.D overload they
            // bind to; neither has a presence flag.
            ValueWriter.D(writer, ((System.Enum)(value.Z)), "PhoneCallState", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            ValueWriter.D(writer, ((System.Enum)(value.D)), "ConnectionFailureCause", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            ValueWriter.D(writer, value.J, "SIPResponseText", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            if (value.I) {
                ValueWriter.D(writer, value.C, "SIPResponseCode", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            }
            if ((this.ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
