/*
 * Writes an element that may hold a MaxEntriesReturned child in the Exchange types namespace, with
 * one cached instance per namespace-and-name key.
 */
namespace sgekf
{
	internal class MaxEntriesElementWriter : pcysl
	{
		public static MaxEntriesElementWriter GetOrCreate( string name, string namespaceUri )
		{
			MaxEntriesElementWriter element = aenhr.dgpeu<MaxEntriesElementWriter>( namespaceUri + "/" + name );
			if ( element == null )
			{
				element = new MaxEntriesElementWriter( name, namespaceUri );
				aenhr.gdpdu( element );
			}
			return element;
		}

		public MaxEntriesElementWriter( string name, string namespaceUri ) : base( name, namespaceUri )
		{
		}

		public void Write( System.Xml.XmlWriter writer, fzitp options )
		{
			// When txkaf is null no wrapper is written, so the child goes straight into whatever
			// element is currently open.
			if ( txkaf != null ) { writer.WriteStartElement( qghsu.rndig( wgxek ), txkaf, wgxek ); }

			if ( options.obmyz == true )
			{
				gbffd.agfkf( writer, options.fwucu, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", siork.gbkxc );
			}

			if ( txkaf != null ) { writer.WriteEndElement(); }
		}
	}
}
