/*
 * Hands out one cached element name per namespace-and-local-name key, and writes an element with
 * no content.
 */
using System.Xml;
namespace urvgu
{
    internal class EmptyElementName : kneyj
    {
        public static EmptyElementName GetOrCreate(string localName, string namespaceUri)
        {
            // The key joins namespace and local name with a slash, e.g. "urn:a" and "b" give
            // "urn:a/b".
            EmptyElementName name = anpth.ghoka<EmptyElementName>(namespaceUri + "/" + localName);
            if (name == null)
            {
                name = new EmptyElementName(localName, namespaceUri);
                // Registering the new instance lets later lookups with the same key return it.
                anpth.wnekf(name);
            }
            return name;
        }
        public EmptyElementName(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }
        public void WriteEmpty(XmlWriter writer, bzheh context)
        {
            if (this.qgdkq != null)
            {
                writer.WriteStartElement(wcmtb.mcoxh(this.rafxx), this.qgdkq, this.rafxx);
            }
            // The end tag follows the start tag under the same check, so nothing is written
            // between them.
            if (this.qgdkq != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
