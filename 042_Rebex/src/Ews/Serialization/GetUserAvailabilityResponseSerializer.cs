/*
 * Writes a GetUserAvailabilityResponse as XML: within an optional wrapper, a FreeBusyResponseArray
 * element with one FreeBusyResponse child per item, then a SuggestionsResponse element. Each part
 * is left out when its property is null. Each child is written by a serializer from its
 * GetInstance, which FreeBusyResponseSerializer in turn splits into further cached serializers.
 */
using System.Xml;

namespace Ews.Serialization
{
	internal class GetUserAvailabilityResponseSerializer : EwsSerializer<GetUserAvailabilityResponse>
	{
		FreeBusyResponseSerializer freeBusyResponseSerializer;
		SuggestionsResponseSerializer suggestionsResponseSerializer;
		// returns the cached serializer for the given element, creating it when needed
		public static GetUserAvailabilityResponseSerializer GetInstance( string name, string ns )
		{
			GetUserAvailabilityResponseSerializer obj = SerializerCache.Get<GetUserAvailabilityResponseSerializer>( ns + "/" + name );
			if( obj == null ) {
				obj = new GetUserAvailabilityResponseSerializer( name, ns );
				SerializerCache.Add( obj );
			}
			return obj;
		}
		public GetUserAvailabilityResponseSerializer( string name, string ns ) : base( name, ns )
		{
		}		
		public override void Serialize( XmlWriter writer, GetUserAvailabilityResponse obj ) 
		{
			if( wrapName != null ) {
				writer.WriteStartElement( XmlPrefixes.GetPrefix( wrapNs ), wrapName, wrapNs );
			}
			// A null array writes nothing, but an empty array still writes an empty
			// FreeBusyResponseArray element. Two items give two FreeBusyResponse children.
			if( obj.FreeBusyResponseArray != null ) {
				// The "m" prefix is hard-coded here, while the wrapper's prefix comes from
				// XmlPrefixes.
				writer.WriteStartElement( "m", "FreeBusyResponseArray", "http://schemas.microsoft.com/exchange/services/2006/messages" );
				foreach( FreeBusyResponse item in obj.FreeBusyResponseArray ) {
					// The serializer is looked up through the cache again for every item.
					freeBusyResponseSerializer = FreeBusyResponseSerializer.GetInstance( "FreeBusyResponse", "http://schemas.microsoft.com/exchange/services/2006/messages" );
					freeBusyResponseSerializer.Serialize( writer, item );
				}
				// The array is closed before SuggestionsResponse is written, so that element
				// follows the array as a sibling.
				writer.WriteEndElement();
			}
			if( obj.SuggestionsResponse != null ) {
				suggestionsResponseSerializer = SuggestionsResponseSerializer.GetInstance( "SuggestionsResponse", "http://schemas.microsoft.com/exchange/services/2006/messages" );
				suggestionsResponseSerializer.Serialize( writer, obj.SuggestionsResponse );
			}
			if( wrapName != null ) {
				writer.WriteEndElement();
			}
		}
		
		
	}
}
