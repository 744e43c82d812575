/*
 * Defines an XML element with no content: GetOrCreate fetches a shared instance by namespace and
 * local name, or builds and registers one, and WriteTo emits only a start and end tag.
 */
namespace pndmn
{
    using System.Xml;
    
    internal class EmptyElementDefinition : fpmpq
    {
        
        public static EmptyElementDefinition GetOrCreate(string localName, string namespaceUri)
        {
            // The lookup key joins the namespace and local name with a slash, e.g. "urn:x/item".
            EmptyElementDefinition element = kelvn.aocue<EmptyElementDefinition>((namespaceUri + ("/" + localName)));
            if ((element == null))
            {
                element = new EmptyElementDefinition(localName, namespaceUri);
                kelvn.oxhkp(element);
            }
            return element;
        }
        
        public EmptyElementDefinition(string localName, string namespaceUri) : 
                base(localName, namespaceUri)
        {
        }
        
        public void WriteTo(XmlWriter writer, lwfmi context)
        {
            if ((this.iejdl != null))
            {
                // The arguments follow the XmlWriter order of prefix, local name and namespace,
                // and the prefix is derived from the namespace.
                writer.WriteStartElement(cvjkz.wwnjj(this.rrfkv), this.iejdl, this.rrfkv);
            }
            // The same check as above keeps the end tag paired with the start tag.
            if ((this.iejdl != null))
            {
                writer.WriteEndElement();
            }
        }
    }
}
