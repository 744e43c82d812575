/*
 * Writes an entry limit as XML, keeping one serializer per root URI and name in a shared registry
 * that GetInstance searches before creating and registering one. Write wraps the optional limit in
 * the type's element when a type name is set.
 */
namespace Rebex.Net
{
    internal class MaxEntriesSerializer : TypeSerializer
    {
        public static MaxEntriesSerializer GetInstance(string name, string rootUri)
        {
            MaxEntriesSerializer serializer = SerializerRegistry.Find<MaxEntriesSerializer>(rootUri + "/" + name);
            if (serializer == null)
            {
                serializer = new MaxEntriesSerializer(name, rootUri);
                SerializerRegistry.Register(serializer);
            }
            return serializer;
        }

        public MaxEntriesSerializer(string name, string rootUri) : base(name, rootUri) { }

        public void Write(System.Xml.XmlWriter writer, EntryLimit obj)
        {
            if (typeName != null)
            {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(typeNamespace), typeName, typeNamespace);
            }

            // The limit child is written only when it has been set; otherwise the wrapper, if any,
            // stays empty.
            if (obj.HasMaxEntriesReturned)
            {
                XmlValueWriter.WriteElement(writer, obj.MaxEntriesReturned, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueFormat.Integer);
            }

            if (typeName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
