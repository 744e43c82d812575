/*
 * Writes an empty wrapper element to an XmlWriter. GetOrCreate looks for a shared instance under
 * the namespace URI and local name, and builds and registers a new one only when that lookup
 * returns null.
 */
namespace hfpbg
{
    using System.Xml;

    internal class EmptyViewElement : brpds
    {
        public static EmptyViewElement GetOrCreate(string localName, string namespaceUri)
        {
            // The lookup key joins the namespace and name with a slash, so "urn:x" and "Item" give
            // "urn:x/Item".
            EmptyViewElement element = hnyek.wtspy<EmptyViewElement>(namespaceUri + "/" + localName);
            if (element == null)
            {
                element = new EmptyViewElement(localName, namespaceUri);
                hnyek.oowzj(element);
            }
            return element;
        }

        public EmptyViewElement(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }

        public void Write(System.Xml.XmlWriter writer, lsmtg view)
        {
            if (hjojw != null)
            {
                writer.WriteStartElement(ymrjy.ytyfg(xtbzo), hjojw, xtbzo);
            }

            if (hjojw != null)
            {
                writer.WriteEndElement();
            }
        }
    }

}
