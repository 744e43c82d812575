/*
 * Returns the gxdll that aeosr holds for a namespace and local name, building and registering one
 * when none is found, and writes it to an XmlWriter as an empty element.
 */
namespace ypdmu
{
    internal class gxdll : qbvet
    {
        public static gxdll fnsku(string localName, string namespaceUri)
        {
            // The lookup key is the namespace URI, a slash, then the local name, e.g.
            // "urn:a/item".
            var x = aeosr.giobw<gxdll>(namespaceUri + "/" + localName);

            if (x == null)
            {
                x = new gxdll(localName,namespaceUri);
                 aeosr.glsls(x);
            }

            return x;

        }

        public gxdll(string localName, string namespaceUri) : base(localName,namespaceUri) { }


        public void xtaej(System.Xml.XmlWriter writer, xqhzz context)
        {

            if (this.qksfb!=null){
                writer.WriteStartElement(pvtbq.tkuyf(this.eioox), this.qksfb, this.eioox);
            }

            // Uses the same check as the start call, so every opened element is closed and the
            // writer stays balanced.
            if (this.qksfb!=null){
                writer.WriteEndElement();
            }
        }
    }
}
