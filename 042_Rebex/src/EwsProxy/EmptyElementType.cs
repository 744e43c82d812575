/*
 * Writes an element with no content, with instances looked up by namespace and name and added to a
 * cache when missing. Write emits matching start and end tags, writing nothing when Name is null.
 */
using System.Xml.Serialization;
using SCHEMAS = System.Xml.Serialization.XmlSerializer;
using System.Xml;
using System.Resources;

namespace EwsProxy {
    internal class EmptyElementType : SchemaType {
		
        public static EmptyElementType Get(string name, string ns) {
            // The cache key joins namespace and name with a slash, so "urn:a" and "Item" give
            // "urn:a/Item".
            EmptyElementType a = TypeCache.Find<EmptyElementType>(ns + "/" + name);
            
            if (a == null) {
                a = new EmptyElementType(name, ns);
                TypeCache.Add(a);
            }
            
            return a;
        }
        
        public EmptyElementType(string name, string ns) : base(name, ns) {
        }
        
        public void Write(System.Xml.XmlWriter writer, SerializationContext context) {
            
				if(this.Name != null) {
                    writer.WriteStartElement(NamespacePrefixes.GetPrefix(this.Namespace), this.Name, this.Namespace);
                }
				
			
				// This uses the same check as the start tag so the writer stays balanced.
				if(this.Name != null) {
                    writer.WriteEndElement();
                }
        }
    }
}
