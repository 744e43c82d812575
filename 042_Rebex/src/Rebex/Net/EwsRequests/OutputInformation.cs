/*
 * Serializes an Output's Format as an XML enum element in the Exchange types namespace, optionally
 * wrapped in an element of its own; instances are reused per name through a shared cache.
 */
using System.Xml;

namespace Rebex.Net.EwsRequests
{
	internal class OutputInformation : ElementSerializer
	{
		public static OutputInformation GetInstance(string localName, string namespaceUri)
		{
			// The cache key joins namespace and local name, so "Out" in "urn:x" is looked up as
			// "urn:x/Out".
			OutputInformation serializer = SerializerCache.Get<OutputInformation>(namespaceUri + "/" + localName);
			if (serializer == null)
			{
				serializer = new OutputInformation(localName, namespaceUri);
				SerializerCache.Add(serializer);
			}
			return serializer;
		}

		public OutputInformation(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}

		public void Serialize(XmlWriter xml, Output request)
		{
			// With no element name, Format goes straight into the caller's open element and no
			// wrapper is written.
			if (ElementName != null)
			{
				xml.WriteStartElement(XmlNamespaces.GetPrefix(Namespace), ElementName, Namespace);
			}
			XmlHelper.WriteEnumElement(xml, request.Format, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", FormatNames.Values);
			if (ElementName != null)
			{
				xml.WriteEndElement();
			}
		}
	}
}
