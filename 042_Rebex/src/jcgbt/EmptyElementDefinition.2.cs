/*
 * Gets element definitions by a namespace-and-name key, creating one and passing it to zbsjj.fbptp
 * when the lookup returns null, and writes each as a contentless element.
 */
namespace jcgbt
{
    class EmptyElementDefinition : seqty
    {
        public static EmptyElementDefinition GetOrCreate(string name, string namespaceUri)
        {
            // The key joins namespace and name with a slash, so name item in namespace urn:a gives
            // urn:a/item.
            EmptyElementDefinition definition = zbsjj.xnltw<EmptyElementDefinition>(namespaceUri + "/" + name);
            if (definition == null)
            {
                definition = new EmptyElementDefinition(name, namespaceUri);
                zbsjj.fbptp(definition);
            }
            return definition;
        }

        public EmptyElementDefinition(string name, string namespaceUri) : base(name, namespaceUri)
        {
        }

        public void Write(System.Xml.XmlWriter writer, dmznq context)
        {
            // Both calls share this null check, so nothing is written when qrzii is null.
            if (this.qrzii != null)
            {
                writer.WriteStartElement(bldbr.viill(this.xpwoc), this.qrzii, this.xpwoc);
            }
            if (this.qrzii != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
