/*
 * Serializes a sort-order value to EWS XML. CreateInstance hands out one shared instance per
 * namespace and local name through SerializerCache, and WriteContentXml writes the Order enum,
 * wrapped in the root element when one is set.
 */
using System.Xml;

using Rebex.Helpers;
using Rebex.Net;
using Rebex.Net.Servers;

#pragma warning disable 1591

namespace Rebex.Net.EWS.Serializer
{
	/// <summary>
	/// eBaseSortOrderType.
	/// </summary>
	internal class BaseSortOrderType : XmlSchemaComplexType
	{
		public static new BaseSortOrderType CreateInstance(string localName, string xmlNamespace)
		{
			// The cache key joins namespace and local name with a slash, so "urn:t" and "Sort"
			// give "urn:t/Sort". A new instance is cached only on a miss.
			BaseSortOrderType instance = SerializerCache.Get<BaseSortOrderType>(xmlNamespace + "/" + localName);
			if (instance == null)
			{
				instance = new BaseSortOrderType(localName, xmlNamespace);
				SerializerCache.Add(instance);
			}
			return instance;
		}

		public BaseSortOrderType(string localName, string xmlNamespace) : base(localName, xmlNamespace)
		{

		}
		///<summary> 
		///Writes the value as XML.
		///</summary>
		///<param name="writer">The XmlWriter instance corresponding to the file being written to.</param>
		///<param name="value">Value to be written.</param>
		public void WriteContentXml(XmlWriter writer, OrderType value)
		{
			if (rootElementName != null)
			{
				writer.WriteStartElement(DataStorage.TranslateToNilText(namespacePrefix), rootElementName, namespacePrefix);
			}

			#pragma warning disable 0618
			FieldSerializer.SerializeElementAsEnum(writer, value.Order, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", ElementUsage.Optional);
			#pragma warning restore 0618

			// The end element is written only when the start element was, which keeps the output
			// balanced.
			if (rootElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
