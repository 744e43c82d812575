/*
 * Writes fsyla as text content, wrapped in the configured element unless ElementName is null.
 */
using alvodor;

namespace alvodor
{
	internal class StringValueSerializer : EwsSerializer<wrjhy>
	{
		public static StringValueSerializer GetInstance(string name, string ns)
		{
			StringValueSerializer serializer = cilai.uohqr<StringValueSerializer>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new StringValueSerializer(name, ns);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public StringValueSerializer(string name, string ns) : base(name, ns)
		{
		}

		/// <summary>
		/// With a null ElementName, the text goes straight into whatever node the caller has open.
		/// </summary>
		public override void Serialize(System.Xml.XmlWriter writer, wrjhy instance)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlNamespaces.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
			}
			ValueWriter.WriteText(writer, instance.fsyla);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
