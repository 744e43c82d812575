/*
 * Writes a string list as XML String elements in the Exchange types namespace, optionally wrapped
 * in a named element, and reuses one cached serializer per namespace and name.
 */
using System.Xml;

namespace Rebex.Ews.Serialization
{
	internal class StringListSerializer : PropertySerializer<StringList>
	{
		public static StringListSerializer GetInstance(string name, string ns)
		{
			// The cache key joins namespace and name with a slash, so each pair resolves to one
			// instance.
			StringListSerializer serializer = SerializerCache.Find<StringListSerializer>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new StringListSerializer(name, ns);
				SerializerCache.Register(serializer);
			}
			return serializer;
		}

		public StringListSerializer(string name, string ns) : base(name, ns)
		{
		}

		public override void Write(XmlWriter writer, StringList value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlNamespaces.GetPrefix(Namespace), ElementName, Namespace);
			}
			// When Items is null, only the wrapper element is written, or nothing if ElementName
			// is null.
			if (value.Items != null)
			{
				foreach (string item in value.Items)
				{
					XmlHelper.WriteElementString(writer, item, "String", "http://schemas.microsoft.com/exchange/services/2006/types", ValueFormat.Text);
				}
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
