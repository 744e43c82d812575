/*
 * Hands out shared item IDs: Get returns the ItemId cached under the store/id key, and builds and
 * registers one only on a miss; WriteTo writes XML only when a change key is set.
 */
using Rebex.Net;
using System.Security.Cryptography;
using Rebex.Security.Certificates;
using System.Xml;

namespace kpocv
{
	/// <summary>
	/// Represents an Item ID. Id pair contains Id and ChangeKey.
	/// </summary>
	internal class ItemId : IdPair
	{
		public static ItemId Get( string id, string store )
		{
			// The cache key joins store and id with a slash, so store "s1" and id "abc" give
			// "s1/abc".
			ItemId p = IdCache.Find<ItemId>( store + "/" + id );
			if ( p == null )
			{
				p = new ItemId( id, store );
				IdCache.Add( p );
			}
			return p;
		}

		public ItemId( string id, string store ) : base( id, store )
		{
		}

		public void WriteTo( XmlWriter w, EwsConnection connection )
		{
			// When changekey is null, neither this line nor the next writes anything.
			if ( changekey != null ) w.WriteStartElement( XmlNamespaces.GetPrefix( __id ), changekey, __id );
			if ( changekey != null ) w.WriteEndElement();
		}
	}
}
