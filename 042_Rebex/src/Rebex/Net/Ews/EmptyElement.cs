namespace Rebex.Net.Ews
{
    using System.Xml;

    /// <summary>
    /// Defines an element without content, shared per namespace and local name.
    /// </summary>
    internal class EmptyElement : EwsElementBase
    {
        /// <summary>
        /// Returns the registered definition for the given name and namespace, creating and registering it when missing.
        /// </summary>
        /// <param name="name">The local name.</param>
        /// <param name="ns">The namespace URI.</param>
        public static EmptyElement GetOrCreate(string name, string ns)
        {
            // The lookup key joins namespace and local name with a slash, so namespace "urn:a" and
            // name "B" give "urn:a/B".
            EmptyElement element = ElementRegistry.Find<EmptyElement>(ns + "/" + name);
            if (element == null)
            {
                element = new EmptyElement(name, ns);
                ElementRegistry.Register(element);
            }
            return element;
        }

        public EmptyElement(string name, string ns)
            : base(name, ns)
        {
        }

        /// <summary>
        /// Writes the element without content.
        /// </summary>
        /// <param name="writer">The writer.</param>
        /// <param name="context">The write context.</param>
        public void WriteTo(XmlWriter writer, EwsWriteContext context)
        {
            // With a null local name nothing is written.
            if (LocalName != null)
            {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
            }
            // Same test as for the start tag, so the end call is made only when a start tag was
            // written.
            if (LocalName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
