/*
 * Writes an empty XML element, a start tag closed straight away, with the prefix looked up for its
 * namespace; GetInstance reuses a cached serializer per namespace and name.
 */
namespace Rebex.Exchange
{
	using System.Xml;
	using Rebex.Mail;

	internal class EmptyElementSerializer : ElementSerializer
	{
		public EmptyElementSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public static EmptyElementSerializer GetInstance(string elementName, string xmlNamespace)
		{
			// The key joins namespace and name, so namespace "a" with name "B" gives "a/B".
			EmptyElementSerializer p = SerializerCache.Get<EmptyElementSerializer>(xmlNamespace + "/" + elementName);
			if (p == null)
			{
				p = new EmptyElementSerializer(elementName, xmlNamespace);
				SerializerCache.Add(p);
			}

			return p;
		}

		public void Write(XmlWriter writer, SerializationContext context)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
			}

			// A null ElementName writes nothing.
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
