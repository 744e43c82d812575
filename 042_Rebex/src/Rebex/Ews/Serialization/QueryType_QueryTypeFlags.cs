using System.Xml;
using System.Xml.Serialization;

namespace Rebex.Ews.Serialization
{
	/// <summary>
	/// Represents an element holding the maximum number of returned entries in EWS WebApi.
	/// </summary>
	/// <remarks>
	/// Instances are shared through the static Create method.
	/// </remarks>
	/// <exclude/>
	internal class QueryType_QueryTypeFlags : ElementBase
	{
		/// <summary>
		/// Creates a new instance of the QueryType_QueryTypeFlags.
		/// </summary>
		/// <param name="localName">Local XML element name.</param>
		/// <param name="namespaceUri">Namespace URI.</param>
		public static QueryType_QueryTypeFlags Create(string localName, string namespaceUri)
		{
			// The cache key joins namespace and local name with "/", so "ns" and "Limit" give
			// "ns/Limit"; a null name leaves only "ns/".
			var item = ElementCache.GetItem<QueryType_QueryTypeFlags>(namespaceUri + "/" + localName);
			if (item == null)
			{
				item = new QueryType_QueryTypeFlags(localName, namespaceUri);
				ElementCache.Insert(item);
			}
			return item;
		}

		/// <summary>
		/// Initializes a new instance of the QueryType_QueryTypeFlags.
		/// </summary>
		/// <param name="localName">Local XML element name.</param>
		/// <param name="namespaceUri">Namespace URI.</param>
		public QueryType_QueryTypeFlags(string localName, string namespaceUri)
			: base(localName, namespaceUri)
		{
		}

		/// <summary>
		/// Writes the element to the specified <see cref="XmlWriter"/>.
		/// </summary>
		/// <param name="writer">XML writer.</param>
		/// <param name="value">EWS object.</param>
		public void WriteValue(XmlWriter writer, FindItemQueryMode value)
		{
			// With no local name, no wrapper is written and the child goes straight into the
			// writer's current element; this test must match the one before the end tag.
			if (_localName != null)
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(_namespaceUri), _localName, _namespaceUri);
			// When the flag is off, the wrapper is written with no content.
			if (value.IncludeMaxEntriesReturned)
			{
				_Serializer.WriteElement(writer, value.MaxEntriesReturned, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNamespaceAttr.None);
			}
			if (_localName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
