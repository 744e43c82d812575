/*
 * Caches element-name objects by namespace and local name, and writes each one as an XML element
 * with no content, writing nothing when txkaf is null.
 */
namespace sgekf
{
    using System.Xml;
    internal class EmptyElementName : pcysl
    {
        public static EmptyElementName GetOrCreate(string localName, string namespaceUri)
        {
            // The key joins namespace and local name with a slash, so "urn:a" and "item" give
            // "urn:a/item".
            EmptyElementName missing = aenhr.dgpeu<EmptyElementName>(namespaceUri + "/" + localName);
            if (missing == null)
            {
                missing = new EmptyElementName(localName, namespaceUri);
                // Registers the new instance so later calls with the same pair return it.
                aenhr.gdpdu(missing);
            }
            return missing;
        }
        public EmptyElementName(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }
        public void WriteTo(System.Xml.XmlWriter writer, vadbb context)
        {
            if (this.txkaf != null)
            {
                // txkaf fills the local-name argument, and the prefix comes from qghsu.rndig
                // applied to wgxek.
                writer.WriteStartElement(qghsu.rndig(this.wgxek), this.txkaf, this.wgxek);
            }
            if (this.txkaf != null)
            {
                // Closing straight after opening leaves the element without content.
                writer.WriteEndElement();
            }
        }
    }
}
