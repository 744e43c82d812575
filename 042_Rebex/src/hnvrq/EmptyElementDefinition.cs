/*
 * Looks up or creates element definitions by namespace and name, and writes each as an empty XML
 * element.
 */
namespace hnvrq {
internal class EmptyElementDefinition : wsyut
{
    public static EmptyElementDefinition GetOrCreate ( string localName, string namespaceUri )
    {
        // The key joins namespace and name, so "urn:a" and "item" give "urn:a/item".
        EmptyElementDefinition element = kkzhh.yypwn<EmptyElementDefinition>( namespaceUri + "/" + localName );       
        if ( element == null ) {  element = new EmptyElementDefinition ( localName, namespaceUri );   kkzhh.emmdr (  element );  } return element;
    }
    
    public EmptyElementDefinition ( string localName, string namespaceUri ) : base ( localName, namespaceUri ) {}
    
    public void WriteElement ( System.Xml.XmlWriter writer, fkewp context ) {
		if ( rsqso != null )
        {
            // rsqso is the local name and vornh the namespace, with the prefix from dezow.otbwo.
            writer.WriteStartElement ( dezow.otbwo ( vornh ), rsqso, vornh );
        }
        // The same check keeps start and end paired, with nothing written between.
        if ( rsqso != null ) 
        { 
		    writer.WriteEndElement ( ); 
		}
    }        
}
}
