/*
 * Writes a FieldOrder to XML. Its Order value goes out as an "Order" attribute in the EWS types
 * namespace, wrapped in an element named by ElementName when one is set. GetInstance shares one
 * cached serializer per namespace and name.
 */
namespace Rebex.Ews.Serialization
{
    using Rebex.Ews.Model;using System.Xml;
    using System;

    internal class FieldOrderSerializer : XmlSerializerBase
    {
        public static FieldOrderSerializer GetInstance(string name, string ns)
        {
            // The cache key joins namespace and name with a slash, for example "ns/name", so the
            // same name in another namespace gets its own instance.
            FieldOrderSerializer serializer = SerializerCache.Get<FieldOrderSerializer>(ns + "/" + name);
            if (serializer == null)
            {
                serializer = new FieldOrderSerializer(name, ns);
                SerializerCache.Add(serializer);
            }

            return serializer;
        }

        public FieldOrderSerializer(string name, string ns)
            : base(name, ns)
        {
        }

        public void Serialize(XmlWriter writer, FieldOrder value)
        {
            // With a null ElementName no element is opened, so the attribute lands on whatever
            // element the caller currently has open.
            if (ElementName != null)
            {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(Namespace), ElementName, Namespace);
            }

            XmlWriterHelper.WriteEnum(writer, value.Order, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Attribute);
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
