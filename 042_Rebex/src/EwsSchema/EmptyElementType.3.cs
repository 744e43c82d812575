/*
 * Gets one cached instance per namespace and name and writes an element with no content: a start
 * tag followed at once by its end tag, or nothing when ElementName is null.
 */
namespace EwsSchema
{
    internal class EmptyElementType : SchemaTypeBase
    {
        public static EmptyElementType GetOrCreate(string name, string ns)
        {
            // The lookup key joins namespace and name with a slash, e.g. "urn:a" and "Item" give
            // "urn:a/Item".
            EmptyElementType type = SchemaTypeCache.Find<EmptyElementType>(ns + "/" + name);
            if (type == null)
            {
                type = new EmptyElementType(name, ns);
                SchemaTypeCache.Add(type);
            }
            return type;
        }

        public EmptyElementType(string name, string ns) : base(name, ns) {}

        public void WriteElement(
                System.Xml.XmlWriter writer,
                SerializationContext context)
        {
            if( ElementName != null)
            {
                writer.WriteStartElement(
                    NamespacePrefixes.GetPrefix(ElementNamespace),
                    ElementName,
                    ElementNamespace);
            }
            // This repeats the first check so that an end tag is written only when its start tag
            // was.
            if(ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
