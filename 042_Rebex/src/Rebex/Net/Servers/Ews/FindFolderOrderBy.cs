/*
 * Writes an EWS sort-order element. FromName gets the instance from a per-key cache or creates and
 * caches it, and Serialize writes an optional wrapper holding the Order value of the given
 * property.
 */
using System.Xml;

namespace Rebex.Net.Servers.Ews
{
	internal class FindFolderOrderBy : EwsElement
	{
		public static FindFolderOrderBy FromName(string localName, string nsUri)
		{
			// The cache key is nsUri, a slash, then localName, so the same name in another
			// namespace gets its own instance.
			FindFolderOrderBy el = EwsDeserializationHelper.GetCachedElement<FindFolderOrderBy>( nsUri + "/" + localName );
			if (el == null)
			{
				el = new FindFolderOrderBy(localName, nsUri);
				EwsDeserializationHelper.CacheElement( el );
			}
			return el;
		}

		public FindFolderOrderBy(string localName, string nsUri) : base(localName, nsUri)
		{
		}

		public void Serialize(XmlWriter writer, EwsOrderByProperty obpItem)
		{
			// A null LocalName skips the wrapper, so Order is written straight into the caller's
			// open element.
			if (LocalName != null)
				writer.WriteStartElement( NamespacePrefixes.GetPrefix( NamespaceUri ), LocalName, NamespaceUri );

			Utility.WriteEnumContent( writer, obpItem.order, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", DefNsPrefixes.Types );

			if (LocalName != null)
				writer.WriteEndElement();
		}
	}
}
