/*
 * Writes a type built on DMY, whose only own field is an optional set of time zone definitions,
 * together with that set. SDD writes the base fields inline through a DMY serializer with a null
 * name and then hands value.TP to ODD under the TimeZoneDefinitions name. ODD writes one
 * TimeZoneDefinition element through XUY for each entry whose type is exactly BRD.
 */
namespace Rebex.Exchange {
    using System.Xml;
    using System.Xml.Serialization;
    
    
    internal class SDD : VTY<KKP> {
        
        private DMY baseSerializer;
        
        private ODD timeZoneDefinitionsSerializer;
        
        public SDD(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
            this.baseSerializer = DMY.YT(null, xmlNamespace);
        }
        
        public static SDD YT(string elementName, string xmlNamespace) {
            SDD serializer = CW.I<SDD>(xmlNamespace + "/" + elementName);
            if ((serializer == null)) {
                serializer = new SDD(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }
        
        public override void ZT(System.Xml.XmlWriter writer, KKP value) {
            if ((this.ElementName != null)) {
                writer.WriteStartElement(RTY.Q(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }
            this.baseSerializer.ZT(writer, ((GND)(value)));
            // A null TP leaves out the whole TimeZoneDefinitions element, wrapper included.
            if ((value.TP != null)) {
                this.timeZoneDefinitionsSerializer = ODD.YT("TimeZoneDefinitions", "http://schemas.microsoft.com/exchange/services/2006/messages");
                this.timeZoneDefinitionsSerializer.ZT(writer, value.TP);
            }
            if ((this.ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    internal class ODD : VTY<HKP> {
        
        private XUY timeZoneDefinitionSerializer;
        
        public ODD(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
        }
        
        public static ODD YT(string elementName, string xmlNamespace) {
            ODD serializer = CW.I<ODD>(xmlNamespace + "/" + elementName);
            if ((serializer == null)) {
                serializer = new ODD(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }
        
        public override void ZT(System.Xml.XmlWriter writer, HKP value) {
            if ((this.ElementName != null)) {
                writer.WriteStartElement(RTY.Q(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }
            // A null list still produces the opening and closing element when ElementName is set,
            // so the output is an empty wrapper.
            if ((value.Z != null)) {
                for (int index = 0; (index < value.Z.Length); index = (index + 1)) {
                    // Only entries whose runtime type is exactly BRD are written; entries of any
                    // other type, including a subclass of BRD, are skipped without error.
                    if ((value.Z[index].GetType() == typeof(BRD))) {
                        this.timeZoneDefinitionSerializer = XUY.YT("TimeZoneDefinition", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.timeZoneDefinitionSerializer.ZT(writer, ((BRD)(value.Z[index])));
                    }
                }
            }
            if ((this.ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
