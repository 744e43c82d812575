/*
 * Gets or creates one fqyzp per name and namespace pair, and writes it to XML as an empty element.
 */
using System.Xml;

namespace rfovq
{
	internal class fqyzp : pvdnq
	{
		public static fqyzp tmfkg( string name, string namespaceUri )
		{
			// The lookup key joins namespace and name with a slash, for example "urn:x" and "item"
			// give "urn:x/item".
			fqyzp instance = lidmc.dtzlp<fqyzp>( namespaceUri + "/" + name );
			if( instance == null)
			{
				// On a miss, the new instance is passed to lidmc.llgfy before it is returned.
				instance = new fqyzp( name, namespaceUri );
				lidmc.llgfy( instance );
			}
			return instance;
		}

		public fqyzp( string name, string namespaceUri ) : base( name, namespaceUri )
		{
		}

		public void exdpp( System.Xml.XmlWriter writer, dnybm context )
		{
			if( iuswq != null )
			{
				// The start and end calls share the same null check, so the element is written
				// whole with no content, or not at all.
				writer.WriteStartElement( nfwtf.nhdwt( vtnpw ), iuswq, vtnpw ); 
			}
			if( iuswq != null )
			{
				writer.WriteEndElement(); 
			}
		}
	}	
}
