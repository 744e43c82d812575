/*
 * Writes an XML element with no content, looked up by namespace and name through vgzlq before a
 * new instance is made.
 */
using ipedp;

namespace ipedp
{
    internal class EmptyXmlElement : uyxvg
    {
        public static EmptyXmlElement GetOrCreate(string name, string namespaceUri)
        {
            // The key joins namespace and name with a slash, so name "a" and namespace "urn:x"
            // give "urn:x/a".
            EmptyXmlElement element = vgzlq.zyzqd<EmptyXmlElement>(namespaceUri + "/" + name);
            if (element == null)
            {
                element = new EmptyXmlElement(name, namespaceUri);
                vgzlq.crjte(element);
            }
            return element;
        }

        public EmptyXmlElement(string name, string namespaceUri) : base(name, namespaceUri)
        {
        }

        public void Write(System.Xml.XmlWriter writer, rfkbx context)
        {
            if (this.ncuvf != null)
            {
                // End follows start at once, so the element has no content; with ncuvf null
                // nothing is written.
                writer.WriteStartElement(idmpl.xaxsd(this.jrbjw), this.ncuvf, this.jrbjw);
            }
            if (this.ncuvf != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
