/*
 * Writes an empty XML element; GetOrCreate looks instances up through nuzqb by namespace and local
 * name.
 */
namespace rzlhf
{
    internal   class EmptyXmlElement : onbmr
    {
        public static EmptyXmlElement GetOrCreate( string localName , string namespaceUri )
        {
            // The key joins namespace and local name with a slash, so Foo in urn:x gives
            // urn:x/Foo.
            EmptyXmlElement element = nuzqb.tdwhs<EmptyXmlElement>(namespaceUri + "/" + localName);
            if ( element == null )
            {
                element = new EmptyXmlElement(localName, namespaceUri);
                // Only a newly built element is passed to nuzqb.xvwvo.
                nuzqb.xvwvo(element);
            }
            return element;
        }
        public EmptyXmlElement(string localName, string namespaceUri )
            :base( localName, namespaceUri )
        {
        }
        public void Write(System.Xml.XmlWriter writer, cfjrn context)
        {
            // Both checks test wmuap, so start and end tags stay paired; if it is null nothing is
            // written.
            if ( wmuap != null )
            {
                writer.WriteStartElement( nmxhm.cmbnm( kkxnr ) , wmuap , kkxnr );
            }
            if ( wmuap != null )
            {
                writer.WriteEndElement();
            }
        }
    }
}
