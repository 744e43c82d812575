/*
 * Writes a SortResultsItem as an element that wraps the URI element for its field path, choosing
 * the nested serializer by the path's runtime type. Serializers come from a cache keyed by
 * namespace and local name, so repeated calls reuse the same instances.
 */
using System.Xml;
using System.Xml.Serialization;
using Rebex.Net;
using Rebex.Ews.Serialization;

namespace Rebex.Ews.Serialization
{
	internal class SortResultsSerializer : XmlSerializerBase
	{
		/// <summary>
		/// These hold the nested serializers last fetched; each Serialize call fetches them again
		/// from the cache before using them.
		/// </summary>
		private IndexedFieldUriSerializer indexedFieldSerializer;

		private ExtendedFieldUriSerializer extendedFieldSerializer;

		private FieldUriSerializer fieldSerializer;

		public static SortResultsSerializer GetInstance(string localName, string namespaceUri)
		{
			SortResultsSerializer serializer = (SortResultsSerializer)SerializerCache.Get<SortResultsSerializer>(namespaceUri + "/" + localName);
			if (serializer == null)
			{
				serializer = new SortResultsSerializer(localName, namespaceUri);
				SerializerCache.Add(serializer);
			}
			return serializer;
		}

		public SortResultsSerializer(string localName, string namespaceUri)
			: base(localName, namespaceUri)
		{
		}

		public void Serialize(XmlWriter writer, SortResultsItem value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlNamespaces.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
			}
			// A null Path yields an empty wrapper element, or nothing at all when ElementName is
			// null.
			if (value.Path != null)
			{
				// These are exact type checks, so a subclass of any of these path types matches no
				// branch and writes no URI element; at most one branch runs.
				if ((object)value.Path.GetType() == typeof(IndexedFieldPath))
				{
					indexedFieldSerializer =IndexedFieldUriSerializer.GetInstance("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					indexedFieldSerializer.Serialize(writer, (IndexedFieldPath)value.Path);
				}
				if ((object)value.Path.GetType() == typeof(ExtendedFieldPath))
				{
					extendedFieldSerializer = ExtendedFieldUriSerializer.GetInstance("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					extendedFieldSerializer.Serialize(writer, (ExtendedFieldPath)value.Path);
				}
				if ((object)value.Path.GetType() == typeof(FieldPath))
				{
					fieldSerializer = FieldUriSerializer.GetInstance("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					fieldSerializer.Serialize(writer, (FieldPath)value.Path);
				}
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
