/*
 * Writes a FormatOptions value as XML, optionally wrapped in an element named by this serializer's
 * local name and namespace. GetInstance returns a cached serializer for a name pair or creates and
 * caches a new one.
 */
namespace EwsSerialization {
    using System.Xml;
    using System.Xml.Serialization;
    
    
    internal class FormatPropertySerializer : PropertySerializerBase {
        
        public static FormatPropertySerializer GetInstance(string localName, string namespaceUri) {
            // The lookup key joins namespace and name with a slash, so "urn:x" and "Fmt" look up
            // "urn:x/Fmt".
            FormatPropertySerializer serializer = SerializerCache.Find<FormatPropertySerializer>(namespaceUri + "/" + localName);
            if ((serializer == null)) {
                serializer = new FormatPropertySerializer(localName, namespaceUri);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        
        public FormatPropertySerializer(string localName, string namespaceUri) : 
                base(localName, namespaceUri) {
        }
        
        public void Write(XmlWriter writer, FormatOptions value) {
            // A null LocalName writes the Format child without any wrapper element.
            if ((this.LocalName != null)) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(this.NamespaceUri), this.LocalName, this.NamespaceUri);
            }
            XmlWriterHelper.WriteEnumValue(writer, value.Format, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Element);
            // This check matches the earlier one, so an end element is written only when a start
            // element was.
            if ((this.LocalName != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
