/*
 * Writes a type's element with no content, keeping one serializer per root URI and name in a
 * shared registry: GetInstance looks one up or creates and registers it, and Write emits a
 * matching start and end tag, ignoring the value passed in.
 */
using System.Xml;

namespace Rebex.Net
{
    internal class EmptyTypeSerializer : TypeSerializer
    {
        public static EmptyTypeSerializer GetInstance(string name, string rootUri)
        {
            EmptyTypeSerializer serializer = SerializerRegistry.Find<EmptyTypeSerializer>(rootUri + "/" + name);
            if (serializer == null)
            {
                serializer = new EmptyTypeSerializer(name, rootUri);
                SerializerRegistry.Register(serializer);
            }
            return serializer;
        }

        public EmptyTypeSerializer(string name, string rootUri) : base(name, rootUri) { }

        public void Write(XmlWriter writer, EmptyTypeValue obj)
        {
            // When the type name is null, nothing is written at all.
            if (typeName != null)
            {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(typeNamespace), typeName, typeNamespace);
            }

            if (typeName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
