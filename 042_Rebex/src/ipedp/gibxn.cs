/*
 * Writes an empty XML element for an instance, and returns an instance per name and namespace,
 * building and registering one only when the lookup finds none.
 */
using System.Xml;
namespace ipedp
{
    internal class gibxn : uyxvg
    {

        public gibxn(string localName, string namespaceUri)
            : base(localName, namespaceUri)
        {
        }

        public void nolna(XmlWriter writer, zkngp context) 
        { 
            // When ncuvf is null nothing is written; otherwise the start and end tags are written
            // back to back, so the element is empty.
            if ((this.ncuvf != null)) 
            { 
                writer.WriteStartElement(idmpl.xaxsd(this.jrbjw), this.ncuvf, this.jrbjw); 
            } 

            if ((this.ncuvf != null)) 
            { 
                writer.WriteEndElement(); 
            } 
        } 

        public static gibxn zyclx(string localName, string namespaceUri)
        {
            // For example, "urn:a" and "Get" give the key "urn:a/Get".
            string requestKey = (namespaceUri + ("/" + localName));
            gibxn cachedRequest = vgzlq.zyzqd<gibxn>(requestKey);
            // A new instance is passed to vgzlq.crjte.
            if ((cachedRequest == null))
            {
                cachedRequest = new gibxn(localName, namespaceUri);
                vgzlq.crjte(cachedRequest);
            }

            return cachedRequest;
        }
    }
}
