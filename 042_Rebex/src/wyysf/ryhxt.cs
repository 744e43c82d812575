/*
 * Returns one shared instance per name and namespace pair, and writes a value's Format element
 * inside an optional wrapper element.
 */
using System.Xml;

namespace wyysf {

	internal class ryhxt : hdcnz {
		public static ryhxt aekvn( string name , string ns ) {
			// The cache key joins namespace and name with a slash, e.g. "urn:x/Item".
			ryhxt instance = nvwtg.xfovx<ryhxt>( ns + "/" + name );
			if ( instance == null ) {
				instance = new ryhxt( name , ns );
				// Registering the new instance lets later calls with the same key reuse it.
				nvwtg.elkdl( instance );
			}
			return instance;
		}

		public ryhxt( string name , string ns ) : base( name , ns ) {
		}

		public void qxtby( XmlWriter writer , cejqr value ) {
			if ( aezpz != null ) {
				writer.WriteStartElement( cshky.xofcp( kumia ) , aezpz , kumia );
			}
			rvtqu.tzqye( writer , value.thtwf , "Format" , "http://schemas.microsoft.com/exchange/services/2006/types" , dvget.yfmrb );
			// Same test as the opening one, so start and end elements stay paired.
			if ( aezpz != null ) {
				writer.WriteEndElement();
			}
		}
	}
}
