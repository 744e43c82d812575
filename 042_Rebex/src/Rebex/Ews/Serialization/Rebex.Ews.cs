/*
 * Gives out cached element names and writes each one as an empty XML element, using the prefix
 * mapped to its namespace.
 */
namespace Rebex.Ews.Serialization
{
    internal class XmlElementName : XmlQualifiedName
    {
        public static XmlElementName Get(string name, string namespaceUri)
        {
            // The key joins namespace and name with a slash, so the same name in two namespaces
            // gets separate entries.
            XmlElementName element = XmlNameCache.Find<XmlElementName>(namespaceUri + "/" + name);
            if (element == null)
            {
                element = new XmlElementName(name, namespaceUri);
                XmlNameCache.Register(element);
            }

            return element;
        }
        
        public XmlElementName(string name, string namespaceUri)
            : base(name, namespaceUri)
        {
}

        public void Write(System.Xml.XmlWriter writer, SerializationContext context)
        {
            if (Name != null)
            {
writer.WriteStartElement(NamespacePrefixes.GetPrefix(Namespace), Name, Namespace);
            }

            // The end tag follows the start tag directly, so the element stays empty; a null name
            // writes nothing.
            if (Name != null)
            {
writer.WriteEndElement();
            }
        }
    }
}
