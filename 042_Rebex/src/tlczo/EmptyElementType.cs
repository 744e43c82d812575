/*
 * Gets an element type for a namespace and local name, reusing one found under a combined key or
 * creating and registering a new one, and writes it as a contentless element.
 */
using System.Xml;
namespace tlczo
{
    class EmptyElementType : fwdnp
    {
        public static EmptyElementType GetOrCreate(string localName, string namespaceUri)
        {
            // The key joins namespace and name with a slash, so "urn:x" and "item" give
            // "urn:x/item".
            EmptyElementType elementType = tnmbt.pefhb<EmptyElementType>(namespaceUri + "/" + localName);
            if (elementType == null)
            {
                elementType = new EmptyElementType(localName, namespaceUri);
                tnmbt.zahri(elementType);
            }
            return elementType;
        }
        public EmptyElementType(string localName, string namespaceUri) : base(localName, namespaceUri) {}
        public void Write(XmlWriter writer, ramle context)
        {
            // Both calls check wryev, so a null wryev writes nothing.
            if (wryev != null) { writer.WriteStartElement(brmfq.ncoju(flcze), wryev, flcze); }
            if (wryev != null) { writer.WriteEndElement(); }
        }
    }
}
