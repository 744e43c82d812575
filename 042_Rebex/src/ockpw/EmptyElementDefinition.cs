/*
 * Supplies element definitions keyed by namespace and local name, reusing one found through jtzuo
 * or creating a new one, and writes each as a start tag followed directly by its end tag.
 */
namespace ockpw
{
    internal class EmptyElementDefinition : avmny
    {
        public static EmptyElementDefinition GetOrCreate(string localName, string namespaceUri)
        {
            // The key joins namespace and name with a slash, so "urn:a" and "b" give "urn:a/b".
            EmptyElementDefinition a = jtzuo.uvwhj<EmptyElementDefinition>(namespaceUri + "/" + localName);
            if (a == null)
            {
                a = new EmptyElementDefinition(localName, namespaceUri);
                jtzuo.zkmye(a);
            }
            return a;
        }
        public EmptyElementDefinition(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }
        public void WriteTo(System.Xml.XmlWriter writer, kzjoc context)
        {
            // Both tags depend on adyvh, so a null value writes nothing at all.
            if (adyvh != null)
            {
                writer.WriteStartElement(wtpmo.saqrw(glrhp), adyvh, glrhp);
            }
            if (adyvh != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
