/*
 * Writes an EWS field-path wrapper whose one child is chosen by the runtime type of the property:
 * an indexed field URI, an extended field URI or a plain field URI. FromName gets instances from a
 * per-key cache, and Serialize hands the child to the matching element's own Serialize.
 */
using System.Xml;

namespace Rebex.Net.Servers.Ews
{
	internal class IndexedField : EwsElement
	{
		/// <summary>
		/// These hold the child serializer used last, and each call reassigns the one it needs.
		/// </summary>
		private IndexedFieldURI indexedFieldURIElement;
		private ExtendedFieldURI extendedFieldURIElement;
		private FieldURI fieldURIElement;

		public static IndexedField FromName(string localName, string nsUri)
		{
			IndexedField el = EwsDeserializationHelper.GetCachedElement<IndexedField>( nsUri + "/" + localName );
			if (el == null)
			{
				el = new IndexedField(localName, nsUri);
				EwsDeserializationHelper.CacheElement( el );
			}
			return el;
		}

		public IndexedField(string localName, string nsUri) : base(localName, nsUri)
		{
		}

		public void Serialize(XmlWriter writer, EwsItemPropertyBase itemProp)
		{
			if (LocalName != null)
				writer.WriteStartElement( NamespacePrefixes.GetPrefix( NamespaceUri ), LocalName, NamespaceUri );

			// A null property gives an empty wrapper, or writes nothing when LocalName is null.
			if (itemProp.property != null)
			{
				// The match is on the exact type, so a subclass of any of these three types
				// matches no branch and no child is written.
				if (itemProp.property.GetType() == typeof( IndexedFieldURIType ))
				{
					this.indexedFieldURIElement = IndexedFieldURI.FromName("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.indexedFieldURIElement.Serialize(writer, (IndexedFieldURIType)(object)itemProp.property);
				}
				if (itemProp.property.GetType() == typeof( ExtendedFieldURIType ))
				{
					this.extendedFieldURIElement = ExtendedFieldURI.FromName("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.extendedFieldURIElement.Serialize(writer, (ExtendedFieldURIType)(object)itemProp.property);
				}
				if (itemProp.property.GetType() == typeof( PathToElementType ))
				{
					this.fieldURIElement = FieldURI.FromName("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.fieldURIElement.Serialize(writer, (PathToElementType)(object)itemProp.property);
				}
			}

			if (LocalName != null)
				writer.WriteEndElement();
		}
	}
}
