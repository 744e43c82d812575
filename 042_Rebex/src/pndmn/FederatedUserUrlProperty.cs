/*
 * Supplies cached text properties that serialize as an empty XML element named by the property's
 * text value.
 */
using System.Xml;

namespace pndmn
{
	#region FederatedUserUrl

	internal class FederatedUserUrlProperty : TextProperty
	{
		public static FederatedUserUrlProperty GetInstance(string localName, string namespaceUri)
		{
			// Lookup key joins namespace and local name, so "urn:a" and "Url" give "urn:a/Url".
			FederatedUserUrlProperty item = PropertyCache.Find<FederatedUserUrlProperty>(namespaceUri + "/" + localName);
			if (item == null)
			{
				item = new FederatedUserUrlProperty(localName, namespaceUri);
				PropertyCache.Add(item);
			}
			return item;
		}
		public FederatedUserUrlProperty(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}

		public void Serialize(System.Xml.XmlWriter soapUtf8PacketWriter, ExchangeServer exchangeServer)
		{
			if (TextValue != null)
				soapUtf8PacketWriter.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), TextValue, NamespaceUri);
			// The same null test keeps start and end elements paired.
			if (TextValue != null)
				soapUtf8PacketWriter.WriteEndElement();
		}
	}

	#endregion
}
