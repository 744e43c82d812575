/*
 * Writes a FreeBusyResponse as XML: an optional wrapper holding a ResponseMessage element and then
 * a FreeBusyView element. Each child is written by its own serializer, fetched through that
 * serializer's GetInstance, and is skipped when its property is null. The fields only hold the
 * most recently fetched instances; each Serialize call fetches them again before use.
 */
using System.Xml;

namespace Ews.Serialization
{
	internal class FreeBusyResponseSerializer : EwsSerializer<FreeBusyResponse>
	{
		ResponseMessageSerializer responseMessageSerializer;
		FreeBusyViewSerializer freeBusyViewSerializer;		
		// returns the cached serializer for the given element, creating it when needed
		public static FreeBusyResponseSerializer GetInstance( string name, string ns )
		{
			FreeBusyResponseSerializer obj = SerializerCache.Get<FreeBusyResponseSerializer>( ns + "/" + name );
			if( obj == null ) {
				obj = new FreeBusyResponseSerializer( name, ns );
				SerializerCache.Add( obj );
			}
			return obj;
		}
		public FreeBusyResponseSerializer( string name, string ns ) : base( name, ns )
		{
		}		
		public override void Serialize( XmlWriter writer, FreeBusyResponse obj ) 
		{
			if( wrapName != null ) {
				writer.WriteStartElement( XmlPrefixes.GetPrefix( wrapNs ), wrapName, wrapNs );
			}
			// ResponseMessage is written before FreeBusyView, so the children come out in that
			// order.
			if( obj.ResponseMessage != null ) {
				// The element name and messages namespace passed here decide the child element's
				// tag and select the cache entry.
				responseMessageSerializer = ResponseMessageSerializer.GetInstance( "ResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages" );
				responseMessageSerializer.Serialize( writer, obj.ResponseMessage );
			}
			if( obj.FreeBusyView != null ) {
				freeBusyViewSerializer = FreeBusyViewSerializer.GetInstance( "FreeBusyView", "http://schemas.microsoft.com/exchange/services/2006/messages" );
				freeBusyViewSerializer.Serialize( writer, obj.FreeBusyView );
			}
			// This closes the wrapper opened above, under the same test, only after both children
			// are written.
			if( wrapName != null ) {
				writer.WriteEndElement();
			}
		}
		
		
	}
}
