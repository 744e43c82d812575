/*
 * Writes a StartDateValue as XML: an optional wrapper element holding a StartDate child in the
 * Exchange types namespace. Instances are looked up in SerializerCache by namespace and element
 * name before one is built.
 */
namespace EwsSerialization {
    using System.Xml.Serialization;
    using System;
    
internal  class StartDateSerializer : ElementSerializer {
        public static StartDateSerializer GetInstance(string elementName, string elementNamespace) {
            StartDateSerializer a = SerializerCache.Get<StartDateSerializer>(elementNamespace+"/"+elementName);
            // On a miss a new instance is created and added, e.g. name "Period" in namespace "ns"
            // is looked up as "ns/Period".
            if ((a == null)) {
                a = new StartDateSerializer(elementName, elementNamespace);
                SerializerCache.Add(a);
            }
            return a;
        }

        public StartDateSerializer(string elementName, string elementNamespace) : 
                base(elementName, elementNamespace) {
        }

        public  void Serialize(System.Xml.XmlWriter writer, StartDateValue value) {
            // A null ElementName omits the wrapper, so StartDate lands in the writer's current
            // element.
            if ((this.ElementName != null)) {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(this.ElementNamespace), this.ElementName, this.ElementNamespace);
            }
            XmlValueWriter.WriteElement(writer, value.StartDate, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", DateTimeFormat.DateTime);
            // Mirrors the start condition so elements stay balanced.
            if ((this.ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
