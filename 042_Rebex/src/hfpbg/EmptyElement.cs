/*
 * Keeps one shared instance per namespace and local name, and writes it as an element with no
 * content.
 */
namespace hfpbg
{
    internal class EmptyElement : brpds
    {
        public static EmptyElement GetOrCreate(string localName, string namespaceUri)
        {
            // The lookup key is namespaceUri, a slash, then localName; on a miss a new instance is
            // registered with hnyek.
            var result = hnyek.wtspy<EmptyElement>(namespaceUri + "/" + localName);
            if (result == null)
            {
                result = new EmptyElement(localName, namespaceUri);
                hnyek.oowzj(result);
            }
            return result;
        }

        public EmptyElement(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }

        public void Write(System.Xml.XmlWriter writer, vfpjx context)
        {
            if (this.hjojw != null)
            {
                writer.WriteStartElement(ymrjy.ytyfg(this.xtbzo), this.hjojw, this.xtbzo);
            }
            // The end tag follows the start tag directly, so the element has no content; a null
            // hjojw writes nothing.
            if (this.hjojw != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
