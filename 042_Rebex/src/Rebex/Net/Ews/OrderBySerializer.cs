namespace Rebex.Net.EWS
{
	using System.Xml;

	/// <summary>
	/// Serializes the field by which the results of a search are to be ordered.
	/// </summary>
	internal class OrderBySerializer : XmlSerializerBase
	{
		private IndexedPropertyURISerializer indexedFieldSerializer;
		private ExtendedPropertyURISerializer extendedFieldSerializer;
		private DictionaryFieldURISerializer fieldSerializer;

		/// <summary>
		/// Gets a cached serializer for the element or creates a new one.
		/// </summary>
		public static OrderBySerializer Create(string elementName, string elementNamespace)
		{
			// The key joins namespace and name, so the same name in another namespace gets its own
			// cached serializer.
			OrderBySerializer serializer = SerializerCache.Get<OrderBySerializer>(elementNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new OrderBySerializer(elementName, elementNamespace);
				SerializerCache.Add(serializer);
			}
			return serializer;
		}

		/// <summary>
		/// Creates a serializer for the element.
		/// </summary>
		public OrderBySerializer(string elementName, string elementNamespace) : base(elementName, elementNamespace)
		{
		}

		/// <summary>
		/// Writes XML
		/// </summary>
		public void WriteXml(XmlWriter writer, OrderBy orderBy)
		{
			// With no element name, no wrapper is written and the field element goes straight into
			// the caller's open element.
			if (ElementName != null)
			{
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
			}

			if (orderBy.Item != null)
			{
				// Exact type matches only: a subclass or any other type writes nothing, as does a
				// null Item.
				if (orderBy.Item.GetType() == typeof(IndexedPropertyURI))
				{
					// Child names always use the types namespace, whatever ElementNamespace is.
					indexedFieldSerializer = IndexedPropertyURISerializer.Create("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					indexedFieldSerializer.WriteXml(writer, (IndexedPropertyURI)orderBy.Item);
				}
				if (orderBy.Item.GetType() == typeof(ExtendedPropertyURI))
				{
					extendedFieldSerializer = ExtendedPropertyURISerializer.Create("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					extendedFieldSerializer.WriteXml(writer, (ExtendedPropertyURI)orderBy.Item);
				}
				if (orderBy.Item.GetType() == typeof(DictionaryFieldURI))
				{
					fieldSerializer = DictionaryFieldURISerializer.Create("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					fieldSerializer.WriteXml(writer, (DictionaryFieldURI)orderBy.Item);
				}
			}

			// Same condition as the start, so start and end tags stay paired.
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
