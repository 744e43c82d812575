namespace kdbmv
{
    using System.Xml;

    // Element definition that is written as an XML element with no content.
    internal class EmptyElementDefinition : ElementDefinition
    {
        public static EmptyElementDefinition GetOrCreate(string name, string nspace)
        {
            // The cache key joins namespace and name with a slash, so each pair shares one
            // instance.
            EmptyElementDefinition result = DefinitionCache.Find<EmptyElementDefinition>(nspace + "/" + name);
            if (((result == null) == false))
            {
                return result;
            }
            result = new EmptyElementDefinition(name, nspace);
            DefinitionCache.Add(result);
            return result;
        }
        public EmptyElementDefinition(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }


        // Encode the element as an XML element with an empty content.
        public void WriteElement(XmlWriter writer, PropertyOwner owner)
        {
            // A null element name writes nothing.
            if (((ElementName == null) == false))
            {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
                // Because no content is written, XmlWriter closes this as a self-closing tag.
                writer.WriteEndElement();
            }
        }
    }
}
