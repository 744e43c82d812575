/*
 * Gets one shared instance for each namespace and local name pair, creating and registering it on
 * first request, and writes it as an element with no content.
 */
using System.Xml;

namespace ryebm
{
    internal class EmptyXmlElement : zhnmx
    {
        public static EmptyXmlElement GetOrCreate(string localName, string namespaceUri)
        {
            // The lookup key joins namespace and local name with a slash, such as "urn:x/item".
            EmptyXmlElement ret = ryebm.rzkcu.djmqq<EmptyXmlElement>(namespaceUri + "/" + localName);
            if (ret == null)
            {
                ret = new EmptyXmlElement(localName, namespaceUri);
                ryebm.rzkcu.kofnn(ret);
            }
            return ret;
        }

        public EmptyXmlElement(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }
        
        public void WriteTo(XmlWriter writer, umcro context)
        {
            if (this.uuadb != null)
            {
                // Start and end are written with nothing between them, so the element has no
                // content.
                writer.WriteStartElement(xlhnr.trxjy(this.xvyjy), this.uuadb, this.xvyjy);
            }

            if (this.uuadb != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
