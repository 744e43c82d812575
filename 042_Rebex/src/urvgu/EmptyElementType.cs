/*
 * Writes a named XML element with no content. GetOrCreate reuses one shared instance per namespace
 * and name pair, creating and registering it on first request.
 */
using System.Xml;
using System.Xml.Serialization;

namespace urvgu
{
	internal class EmptyElementType : kneyj
	{
		public static EmptyElementType GetOrCreate ( string localName, string namespaceUri )
		{
			// The lookup key joins namespace and name, so "urn:a" and "b" give "urn:a/b".
			EmptyElementType element = anpth.ghoka<EmptyElementType> ( namespaceUri + "/" + localName );
			if ( element == null )
			{
				element = new EmptyElementType ( localName, namespaceUri );
				// Registering the new instance lets later calls with the same pair return it.
				anpth.wnekf ( element );
			}
			return element;
		}
		public EmptyElementType ( string localName, string namespaceUri ) : base ( localName, namespaceUri ) { }
		public void Write ( System.Xml.XmlWriter writer, mzgzx context )
		{
			if ( qgdkq != null )
			{
				writer.WriteStartElement ( wcmtb.mcoxh ( rafxx ), qgdkq, rafxx );
			}
			// Both checks test the same field, so the start and end tags stay paired and nothing
			// is written between them.
			if ( qgdkq != null )
			{
				writer.WriteEndElement ();
			}
		}
	}
}
