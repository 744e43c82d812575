/*
 * Looks up or creates shared element-name objects keyed by namespace and name, and writes each one
 * as an empty XML element.
 */
namespace qqlck
{
    using System.Xml;

    internal class ElementName : rxrbu
    {
        public static ElementName GetOrCreate(string name, string namespaceUri)
        {
            // The key joins namespace and name with a slash, so "item" in "urn:a" gives
            // "urn:a/item"; a null result leads to building one and passing it to aheko.lcjnd.
            ElementName elementName = aheko.pspye<ElementName>(namespaceUri + "/" + name);
            if (elementName == null)
            {
                elementName = new ElementName(name, namespaceUri);
                aheko.lcjnd(elementName);
            }
            return elementName;
        }

        public void WriteTo(System.Xml.XmlWriter writer, grigx context)
        {
            if (this.pxdho != null)
            {
                // When pxdho is null nothing is written; otherwise the end follows the start with
                // no content between.
                writer.WriteStartElement(cidzy.buryk(this.ljalu), this.pxdho, this.ljalu);
            }
            if (this.pxdho != null)
            {
                writer.WriteEndElement();
            }
        }

        public ElementName(string name, string namespaceUri) : base(name, namespaceUri)
        {
        }
    }
}
