/*
 * Creates and reuses serializers that write an out-of-office message collection as an XML element;
 * GetSerializer returns a cached instance when one exists, and Serialize writes only an empty
 * element.
 */
using System.Xml;

namespace Rebex.Ews.Serialization
{
	internal class OutOfOfficeMessageCollectionSerializer : SerializerBase
	{
		public static OutOfOfficeMessageCollectionSerializer GetSerializer(string elementName, string namespaceUri)
		{
			// Joining namespace and name, for example "ns/Messages", keeps equal element names in
			// different namespaces apart.
			string cacheKey = namespaceUri + "/" + elementName;

			OutOfOfficeMessageCollectionSerializer serializer = SerializerCache.Get<OutOfOfficeMessageCollectionSerializer>(cacheKey);
			if (serializer == null)
			{
				serializer = new OutOfOfficeMessageCollectionSerializer(elementName, namespaceUri);
				SerializerCache.Add(serializer);
			}
			return serializer;
		}

		public OutOfOfficeMessageCollectionSerializer(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
		}

		public void Serialize(XmlWriter writer, SerializationConfiguration configuration)
		{
			// When ElementName is null, nothing is written.
			if (ElementName != null)
			{
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}


}
