using System.Xml;

namespace Rebex.Ews
{
    /// <summary>
    /// Definition of an element that is always written without content.
    /// </summary>
    internal class EmptyElementDefinition : ElementDefinition
    {
        /// <summary>
        /// Returns the shared definition for the given name and namespace, creating and registering it when missing.
        /// </summary>
        public static EmptyElementDefinition GetOrCreate(string name, string ns)
        {
            // The lookup key joins namespace and name with a slash.
            EmptyElementDefinition definition = DefinitionCache.Get<EmptyElementDefinition>(ns + "/" + name);
            if (definition == null)
            {
                definition = new EmptyElementDefinition(name, ns);
                DefinitionCache.Add(definition);
            }
            return definition;
        }

        public EmptyElementDefinition(string name, string ns)
            : base(name, ns)
        {
        }

        /// <summary>
        /// Writes the element as an empty tag.
        /// </summary>
        public void Write(XmlWriter writer, SerializationContext context)
        {
            // A null local name writes nothing; both checks test the same condition, so start and
            // end tags are written together or not at all.
            if (LocalName != null)
            {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(Namespace), LocalName, Namespace);
            }
            if (LocalName != null)
            {
                // With nothing written between start and end, XmlWriter closes the element as a
                // self-closing tag.
                writer.WriteEndElement();
            }
        }
    }
}
