/*
 * Writes an XML element with no content, reusing one cached instance per namespace-and-name key
 * held through aenhr.
 */
namespace sgekf
{
	internal class EmptyElementWriter : pcysl
	{
		public static EmptyElementWriter GetOrCreate( string name, string namespaceUri )
		{
			// The key joins namespace and name with a slash, so name "Item" in "urn:t" is looked
			// up as "urn:t/Item".
			EmptyElementWriter element = aenhr.dgpeu<EmptyElementWriter>( namespaceUri + "/" + name );
			if ( element == null )
			{
				element = new EmptyElementWriter( name, namespaceUri );
				aenhr.gdpdu( element );
			}
			return element;
		}

		public EmptyElementWriter( string name, string namespaceUri ) : base( name, namespaceUri )
		{
		}

		public void Write( System.Xml.XmlWriter writer, bvria options )
		{
			if ( txkaf != null ) { writer.WriteStartElement( qghsu.rndig( wgxek ), txkaf, wgxek ); }

			if ( txkaf != null ) { writer.WriteEndElement(); }
		}
	}
}
