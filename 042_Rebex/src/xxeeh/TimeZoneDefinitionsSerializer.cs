/*
 * Writes a TimeZoneDefinitions element containing one TimeZoneDefinition child in the types
 * namespace for each entry of value.wuyfz. Only entries whose runtime type is exactly xbuur are
 * written. A null array yields an empty wrapper, or nothing at all when zimpc is null.
 */
namespace xxeeh {
    using System.CodeDom.Compiler;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    
    internal class TimeZoneDefinitionsSerializer : sqdeb<tiprq> {

        private crkdm timeZoneDefinitionSerializer;
        /// <summary>
        /// Returns the instance found under namespace, slash and element name, or creates one and
        /// passes it to zisuh.gbcdu.
        /// </summary>
        public static TimeZoneDefinitionsSerializer Get(string elementName, string xmlNamespace)  
        {
            TimeZoneDefinitionsSerializer serializer = zisuh.wrqqn<TimeZoneDefinitionsSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null) { 
                serializer = new TimeZoneDefinitionsSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }
    
        public TimeZoneDefinitionsSerializer(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace)
        {
        }
    
        public override void mrrhq(System.Xml.XmlWriter writer, tiprq value) { 
            if (zimpc != null) {
                writer.WriteStartElement (xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            if (value.wuyfz != null) {
                xbuur[] definitions = value.wuyfz;
                // Entries are written in array order. For example, three matching definitions
                // produce three TimeZoneDefinition children.
                for (int i = 0; (i < definitions.Length); i = (i + 1)) {
                    xbuur definition = definitions[i];
                    // Because of the exact-type comparison, an entry whose runtime type is a
                    // subclass of xbuur is skipped, not written as a TimeZoneDefinition.
                    if ((definition.GetType() == typeof(xbuur))) {
                        // The definition serializer is looked up again for each written entry and
                        // stored in the field.
                        timeZoneDefinitionSerializer = crkdm.scodz("TimeZoneDefinition", @"http://schemas.microsoft.com/exchange/services/2006/types");
                        timeZoneDefinitionSerializer.mrrhq(writer, definition);
                    }
                }
            }
            if (zimpc != null) {
                writer.WriteEndElement();
            }
        }
    }
}
