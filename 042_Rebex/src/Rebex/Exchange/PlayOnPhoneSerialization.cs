/*
 * Writes two DMY-based types. YPD writes the base fields inline and then always writes AudioData
 * from value.RP. DPD writes the base fields inline and then, when value.ZX is not null, a
 * PromptNames wrapper holding one String element for each entry.
 */
namespace Rebex.Exchange {
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    
    
    internal class YPD : VTY<WKP> {
        
        private DMY baseSerializer;
        
        public YPD(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
            this.baseSerializer = DMY.YT(null, xmlNamespace);
        }
        
        public static YPD YT(string elementName, string xmlNamespace) {
            YPD serializer = CW.I<YPD>(xmlNamespace + "/" + elementName);
            if ((serializer == null)) {
                serializer = new YPD(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }
        
        public override void ZT(System.Xml.XmlWriter writer, WKP value) {
            if ((this.ElementName != null)) {
                writer.WriteStartElement(RTY.Q(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }
            this.baseSerializer.ZT(writer, ((GND)(value)));
            // AudioData has no flag or null test in front of it, so value.RP goes to ValueWriter.D
            // whatever it holds.
            ValueWriter.D(writer, value.RP, "AudioData", "http://schemas.microsoft.com/exchange/services/2006/messages", STY.Z);
            if ((this.ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    internal class DPD : VTY<GKP> {
        
        private DMY baseSerializer;
        
        public DPD(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
            this.baseSerializer = DMY.YT(null, xmlNamespace);
        }
        
        public static DPD YT(string elementName, string xmlNamespace) {
            DPD serializer = CW.I<DPD>(xmlNamespace + "/" + elementName);
            if ((serializer == null)) {
                serializer = new DPD(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }
        
        public override void ZT(System.Xml.XmlWriter writer, GKP value) {
            if ((this.ElementName != null)) {
                writer.WriteStartElement(RTY.Q(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }
            this.baseSerializer.ZT(writer, ((GND)(value)));
            // A null array leaves out PromptNames; an empty one writes an empty wrapper, since the
            // start and end calls sit outside the loop.
            if ((value.ZX != null)) {
                writer.WriteStartElement("m", "PromptNames", "http://schemas.microsoft.com/exchange/services/2006/messages");
                for (int index = 0; (index < value.ZX.Length); index = (index + 1)) {
                    // The wrapper is in the messages namespace with a fixed "m" prefix, while each
                    // String element inside it uses the types namespace.
                    ValueWriter.D(writer, value.ZX[index], "String", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
                }
                writer.WriteEndElement();
            }
            if ((this.ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
