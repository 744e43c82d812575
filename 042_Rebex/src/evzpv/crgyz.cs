/*
 * Looks up a cached instance under "itemId/name" via egbnz, creating and registering one if
 * absent, then writes node.dbqfa as an Exchange "Format" value.
 */
using System.Xml;

namespace evzpv 
{
	internal class crgyz : avhgl
	{
		public static crgyz wfpex( string name, string itemId )
		{
			crgyz m = egbnz.viroq<crgyz>( itemId + "/" + name );
			if ( m == null )
			{
				m = new crgyz( name, itemId );
				egbnz.vlypd( m );
			}
			return m;
		}

		public crgyz ( string name, string itemId ) : base( name, itemId )
		{
		}

		public void hwgzl( XmlWriter writer, dgzyd node )
		{
			// The wrapper element is written only when ykhgb is set, so the end-element check
			// below must match.
			if ( ykhgb != null )
				writer.WriteStartElement( aiopk.acuwn( sgerm ), ykhgb, sgerm );

			tkzaj.hdjxf( writer, node.dbqfa , "Format", "http://schemas.microsoft.com/exchange/services/2006/types", zpvzu.zfcyv );

			if ( ykhgb != null )
				writer.WriteEndElement();
		}
	}
}
