/*
 * Gets an element name by looking up a key built from its namespace and local name, creating and
 * registering one when none is found, and writes it out as an element with no content.
 */
namespace ojexk
{
    using System.Xml;

    internal class XmlElementName : ejeuo
    {
        public static XmlElementName GetOrCreate(string localName, string namespaceUri)
        {
            // The lookup key joins namespace and local name with a slash, so "urn:a" and "b" give
            // "urn:a/b".
            XmlElementName item = mluwk.sivpe<XmlElementName>(namespaceUri + "/" + localName);
            if (item == null)
            {
                item = new XmlElementName(localName, namespaceUri);
                // Registers the new instance so later calls with the same key return it instead of
                // building another.
                mluwk.ipeum(item);
            }
            return item;
        }

        public XmlElementName(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }

        public void WriteTo(XmlWriter writer, gablc context)
        {
            if (this.mfkyg != null)
            {
                // The prefix comes from aqygr.bisub on ycsbe, with mfkyg as the local name and
                // ycsbe as the namespace URI.
                writer.WriteStartElement(aqygr.bisub(this.ycsbe), this.mfkyg, this.ycsbe);
            }
            if (this.mfkyg != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
