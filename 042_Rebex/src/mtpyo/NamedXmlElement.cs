/*
 * Named XML elements are looked up by namespace and local name, created and registered when
 * absent, and written to an XmlWriter as an element with no content.
 */
using System.Xml;

namespace mtpyo
{
    internal class NamedXmlElement : zjonm
    {
        public static NamedXmlElement GetOrCreate ( string local , string ns )
        {
            // The lookup key joins namespace and local name with a slash, so "urn:a" and "b" give
            // "urn:a/b".
            NamedXmlElement q = trkgq.ftknl<NamedXmlElement> ( ns + "/" + local );
            if ( q == null )
            {
                q = new NamedXmlElement ( local , ns );
                trkgq.noymn ( q );
            }
            return q;
        }

        public NamedXmlElement ( string local , string ns ) : base ( local , ns )
        {
        }

        public void WriteXml ( System.Xml.XmlWriter writer , bhcog map )
        {
            // When ibhdm is null nothing is written. Otherwise the start and end tags are paired
            // with no content between them.
            if ( ibhdm != null )
                writer.WriteStartElement ( omlvh.jyhzb ( wqzpj ) , ibhdm , wqzpj );
            if ( ibhdm != null )
                writer.WriteEndElement ();
        }
    }	// class NamedXmlElement
}
