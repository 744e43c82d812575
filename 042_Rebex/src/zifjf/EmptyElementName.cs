/*
 * Caches element-name objects by namespace and local name, and writes each as an empty XML
 * element.
 */
namespace zifjf
{
    internal class EmptyElementName : oapbu
    {
        public static EmptyElementName GetOrCreate(string localName, string namespaceUri)
        {
            // The cache key joins namespace and local name with a slash, e.g. "urn:x/item".
            EmptyElementName name = xrpdl.objmg<EmptyElementName>(namespaceUri + "/" + localName);
            if (name == null)
            {
                name = new EmptyElementName(localName, namespaceUri);
                // Registering the new instance lets later calls with the same key reuse it.
                xrpdl.uexvo(name);
            }
            return name;
        }
        public EmptyElementName(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }
        public void WriteEmpty(System.Xml.XmlWriter writer, wqmfp context)
        {
            // When vylrz is null nothing is written; otherwise vylrz is the local name, hrgjn the
            // namespace and dclgd.adohi(hrgjn) the prefix.
            if (vylrz != null)
            {
                writer.WriteStartElement(dclgd.adohi(hrgjn), vylrz, hrgjn);
            }
            if (vylrz != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
