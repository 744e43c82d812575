/*
 * Writes two SOAP request types to XML, each through a serializer taken from a shared cache keyed
 * by namespace URI and element name, or created and added on a miss. A serializer with a null
 * element name writes only the content, leaving the enclosing element to the caller.
 */
namespace Rebex.Ews.Soap
{
	using System.Xml;

	internal class LookupOptionsTypeSerializer : SoapSerializerBase
	{
		public static LookupOptionsTypeSerializer GetSerializer(string elementName, string namespaceUri)
		{
			// The cache key joins namespace and name with a slash, so "urn:a" and "Lookup" give
			// "urn:a/Lookup".
			LookupOptionsTypeSerializer serializer = SerializerCache.Find<LookupOptionsTypeSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new LookupOptionsTypeSerializer(elementName, namespaceUri);
				SerializerCache.Add(serializer);
			}
			return serializer;
		}

		public LookupOptionsTypeSerializer(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
		}

		public void Serialize(XmlWriter writer, LookupOptionsType value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
			}
			// The child appears only when its flag is set, and always in the fixed types namespace
			// rather than this serializer's namespace.
			if (value.HasMaxEntriesReturned)
			{
				XmlValueWriter.WriteElement(writer, value.MaxEntriesReturned, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueFormat.Int);
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	internal class OrganizationLookupTypeSerializer : SoapSerializerBase
	{
		public static OrganizationLookupTypeSerializer GetSerializer(string elementName, string namespaceUri)
		{
			OrganizationLookupTypeSerializer serializer = SerializerCache.Find<OrganizationLookupTypeSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new OrganizationLookupTypeSerializer(elementName, namespaceUri);
				SerializerCache.Add(serializer);
			}
			return serializer;
		}

		public OrganizationLookupTypeSerializer(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
		}

		public void Serialize(XmlWriter writer, OrganizationLookupType value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
			}
			// No content is written in between, so the output is at most an empty element.
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
