/*
 * Hands out one shared element-name instance per namespace and local name, and writes it as an
 * empty element.
 */
using System.Xml;

namespace tlczo {
    class XmlElementName : fwdnp {
        public static XmlElementName Get( string localName, string namespaceUri) {
            // The lookup key joins namespace and local name with a slash, so "item" in "urn:a"
            // gives "urn:a/item".
            XmlElementName ret = tnmbt.pefhb<XmlElementName>( namespaceUri + "/" + localName );
            if( ret == null ) {
                ret = new XmlElementName( localName, namespaceUri );
                tnmbt.zahri( ret );
            }
            return ret;
        }

        public XmlElementName( string localName, string namespaceUri )
            : base( localName, namespaceUri ) {
        }

        public void WriteEmpty( XmlWriter writer,evuyt context) {
            // When wryev is null, nothing is written.
            if( wryev != null )
                writer.WriteStartElement( brmfq.ncoju(flcze), this.wryev,flcze );
            if( wryev != null )
                writer.WriteEndElement(  );
        }
    }
}
