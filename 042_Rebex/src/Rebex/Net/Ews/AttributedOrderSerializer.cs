namespace Rebex.Net.EWS
{
	using System.Xml;

	/// <summary>
	/// Serializes the direction in which the results of a search are to be sorted.
	/// </summary>
	internal class AttributedOrderSerializer : XmlSerializerBase
	{
		/// <summary>
		/// Gets a cached serializer for the element or creates a new one.
		/// </summary>
		public static AttributedOrderSerializer Create(string elementName, string elementNamespace)
		{
			// The key joins namespace and name, so each pair gets its own cached serializer.
			AttributedOrderSerializer serializer = SerializerCache.Get<AttributedOrderSerializer>(elementNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new AttributedOrderSerializer(elementName, elementNamespace);
				SerializerCache.Add(serializer);
			}
			return serializer;
		}

		/// <summary>
		/// Creates a serializer for the element.
		/// </summary>
		public AttributedOrderSerializer(string elementName, string elementNamespace) : base(elementName, elementNamespace)
		{
		}

		/// <summary>
		/// Writes XML
		/// </summary>
		public void WriteXml(XmlWriter writer, AttributedOrder order)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
			}

			// This comes right after the start tag because attributes must precede any content.
			// With no element name, it lands on the caller's open element. The map turns the enum
			// into its schema text.
			XmlHelper.WriteEnumAttribute(writer, order.Order, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", EnumNameMaps.SortDirection);

			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
