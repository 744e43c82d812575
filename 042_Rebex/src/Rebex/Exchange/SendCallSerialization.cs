/*
 * Writes two types, BKP and TKP, that add nothing to DMY: XPD and FPD each open their element when
 * they have a name and write only what a DMY serializer with a null name produces for the base
 * fields.
 */
namespace Rebex.Exchange {
    using System.Xml;
    using System.Xml.Serialization;
    
    
    internal class XPD : VTY<BKP> {
        
        private DMY baseSerializer;
        
        public XPD(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
            // The null element name makes the base fields appear directly inside this element
            // instead of in a nested one.
            this.baseSerializer = DMY.YT(null, xmlNamespace);
        }
        
        public static XPD YT(string elementName, string xmlNamespace) {
            XPD serializer = CW.I<XPD>(xmlNamespace + "/" + elementName);
            if ((serializer == null)) {
                serializer = new XPD(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }
        
        public override void ZT(System.Xml.XmlWriter writer, BKP value) {
            if ((this.ElementName != null)) {
                writer.WriteStartElement(RTY.Q(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }
            // The upcast to GND picks the base shape that DMY writes; nothing is written after it.
            this.baseSerializer.ZT(writer, ((GND)(value)));
            if ((this.ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    internal class FPD : VTY<TKP> {
        
        private DMY baseSerializer;
        
        public FPD(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
            // As in XPD, the null element name makes the base fields appear directly inside this
            // element.
            this.baseSerializer = DMY.YT(null, xmlNamespace);
        }
        
        public static FPD YT(string elementName, string xmlNamespace) {
            FPD serializer = CW.I<FPD>(xmlNamespace + "/" + elementName);
            if ((serializer == null)) {
                serializer = new FPD(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }
        
        public override void ZT(System.Xml.XmlWriter writer, TKP value) {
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
