/*
 * Writes a DirectoryObjectReference as XML, optionally inside a wrapper element, emitting only its
 * ExternalDirectoryObjectId child in the Exchange types namespace. Instances are shared through
 * SerializerCache.
 */
using System.Xml;

namespace Ews.Serialization
{
	internal class DirectoryObjectReferenceSerializer : EwsSerializer<DirectoryObjectReference>
	{
		// returns the cached serializer for the given element, creating it when needed
		public static DirectoryObjectReferenceSerializer GetInstance( string name, string ns )
		{
			// The cache key joins namespace and name: namespace "urn:a" and name "Ref" give
			// "urn:a/Ref".
			DirectoryObjectReferenceSerializer obj = SerializerCache.Get<DirectoryObjectReferenceSerializer>( ns + "/" + name );
			if( obj == null ) {
				obj = new DirectoryObjectReferenceSerializer( name, ns );
				SerializerCache.Add( obj );
			}
			return obj;
		}
		public DirectoryObjectReferenceSerializer( string name, string ns ) : base( name, ns )
		{
		}		
		public override void Serialize( XmlWriter writer, DirectoryObjectReference obj ) 
		{
			// The wrapper is opened and closed under the same test, so the tags stay balanced.
			if( wrapName != null ) {
				writer.WriteStartElement( XmlPrefixes.GetPrefix( wrapNs ), wrapName, wrapNs );
			}
			// The child's name and namespace are fixed here, not taken from the wrapper.
			XmlValueWriter.WriteElement( writer, obj.ExternalDirectoryObjectId, "ExternalDirectoryObjectId", "http://schemas.microsoft.com/exchange/services/2006/types", ValueWriteMode.Optional );
			if( wrapName != null ) {
				writer.WriteEndElement();
			}
		}
		
		
	}
}
