/*
 * Writes a StringList to XML as an optional wrapper element holding one String element per item,
 * in the Exchange types namespace. GetOrCreate keeps one shared instance per namespace and name in
 * SerializerCache, creating it only on the first request.
 */
using System.Xml;

namespace Rebex.Ews.Serialization
{
    internal class StringListSerializer : PropertySerializer<StringList>
    {
        public static StringListSerializer GetOrCreate(string name, string ns)
        {
            // The cache key joins namespace and name with a slash, so ns "a" and name "B" give
            // "a/B".
            StringListSerializer serializer = SerializerCache.Find<StringListSerializer>(ns + "/" + name);
            if (serializer == null)
            {
                serializer = new StringListSerializer(name, ns);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public StringListSerializer(string name, string ns) : base(name, ns)
        {
        }

        public override void Write(XmlWriter writer, StringList value)
        {
            // With a null ElementName, items go straight into the caller's open element; this
            // check and the closing one must agree.
            if (ElementName != null)
            {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(Namespace), ElementName, Namespace);
            }

            // Null Items writes no children, leaving an empty wrapper when ElementName is set.
            if (value.Items != null)
            {
                foreach (string item in value.Items)
                {
                    XmlHelper.WriteElement(writer, item, "String", "http://schemas.microsoft.com/exchange/services/2006/types", ValueFormat.Text);
                }
            }

            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
