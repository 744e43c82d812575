/*
 * Writes an XML element with no content, reusing one cached definition per namespace and name, and
 * writes nothing when no local name is set.
 */
namespace Rebex.Ews.Xml
{
	
	internal class EmptyElement : ElementDefinition 
	{
	
		public static EmptyElement GetOrCreate( string name , string namespaceUri ) 
		{
			// The cache key joins namespace and name with a slash, so "ns" and "Item" give
			// "ns/Item".
			EmptyElement element = ElementCache.Find<EmptyElement>( namespaceUri + "/" + name );
			if ( element == null )
			{
				element = new EmptyElement( name , namespaceUri );
				ElementCache.Add( element );
			}
			return element;
		}
		
		
		public EmptyElement( string name , string namespaceUri ) : base( name , namespaceUri )
		{
			
		}
		
		
		public void Write( System.Xml.XmlWriter writer , SerializationContext context )
		{
			if ( LocalName != null )
				
				writer.WriteStartElement( NamespacePrefixes.GetPrefix( NamespaceUri ) , LocalName , NamespaceUri );
			
			// Matches the first check, so an end tag is written only after a start tag.
			if ( LocalName != null )
				
				writer.WriteEndElement();
		}
	}
	
}
