/*
 * Writes an ArrayOfStringsType as XML: an optional wrapper element containing one String element
 * per item in the Exchange types namespace. GetInstance returns the instance cached per name and
 * namespace, creating and registering one on first request.
 */
using System.Xml;

namespace EwsSerialization
{
	class StringArraySerializer : TypeSerializer<ArrayOfStringsType>
	{
		public static StringArraySerializer GetInstance(string elementName, string elementNamespace)
		{
			StringArraySerializer obj;
			// The cache key is the namespace, a slash, then the element name.
			obj = SerializerRegistry.Find<StringArraySerializer>((elementNamespace + "/") + elementName);
			if (obj == null)
			{
				obj = new StringArraySerializer(elementName, elementNamespace);
				SerializerRegistry.Register(obj);
			}
			return obj;
		}
		public StringArraySerializer(string elementName, string elementNamespace) : base(elementName,elementNamespace)
		{
		}
		public override void Serialize(XmlWriter writer, ArrayOfStringsType value)
		{
			// With a null element name the items go straight into whatever element the caller has
			// open.
			if (this.ElementName != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(this.Namespace), this.ElementName, this.Namespace);
			}
			// Null Items yields an empty wrapper, or no output at all when there is no wrapper.
			if (value.Items != null)
			{
				for (int i = 0; i < value.Items.Length; i++)
				{
					XmlValueWriter.WriteElement(writer, value.Items[i], "String", "http://schemas.microsoft.com/exchange/services/2006/types", ElementNullability.Omit);
				}
			}
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
