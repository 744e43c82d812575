/*
 * Caches element names under a namespace-plus-local-name key and writes one to an XmlWriter as an
 * element with no content.
 */
namespace velvirex;

using System.Xml;


internal class ElementName : cclcz
{

	public static ElementName GetOrCreate( string localName, string namespaceUri )
	{
		// The key joins namespace and local name with a slash, so "item" in "urn:a" looks up
		// "urn:a/item".
		ElementName element = ncgah.nctwu<ElementName>( namespaceUri + "/" + localName );
		if ( element == null )
		{
			element = new ElementName( localName, namespaceUri );
			ncgah.jenws( element );
		}
		return element;
	}


	public ElementName( string localName, string namespaceUri ) : base( localName, namespaceUri )
	{
	}


	public void WriteEmpty( XmlWriter writer, uokxy context )
	{
		// When fpjjt is null nothing is written at all.
		if ( fpjjt != null )
		{
			writer.WriteStartElement( tfhpc.oifzs( efpyb ), fpjjt, efpyb );
		}

		if ( fpjjt != null )
		{
			writer.WriteEndElement();
		}

	}
}
