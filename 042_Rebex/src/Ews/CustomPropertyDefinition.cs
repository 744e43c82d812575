namespace Ews
{
    /// <summary>
    /// Defines a custom property tag.
    /// </summary>
    internal class CustomPropertyDefinition : PropertyDefinitionBase
    {
        /// <summary>
        /// Returns an instance of custom property definition by name and namespace.
        /// The method makes sure that the instance is not created if it already exists
        /// within the property definition repository.
        /// </summary>
        /// <param name="name">Property name.</param>
        /// <param name="shapeName">Property namespace.</param>
        public static CustomPropertyDefinition GetOrCreate(string name, string shapeName)
        {
            // The lookup key joins namespace and name with "/"; for example, namespace "ns" and
            // name "Size" give "ns/Size".
            CustomPropertyDefinition propDef =
                PropertyDefinitionRepository.Find<CustomPropertyDefinition>(shapeName + "/" + name);

            if (propDef == null)
            {
                // Created only on a lookup miss, so later calls with the same name and namespace
                // get this registered instance.
                propDef = new CustomPropertyDefinition(name, shapeName);
                PropertyDefinitionRepository.Register(propDef);
            }

            return propDef;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomPropertyDefinition"/> class.
        /// </summary>
        /// <param name="name">Property name.</param>
        /// <param name="shapeName">Property namespace.</param>
        public CustomPropertyDefinition(string name, string shapeName)
            : base(name, shapeName)
        {
        }

        /// <summary>
        /// Writes the property as an empty XML element.
        /// </summary>
        /// <param name="writer">The writer.</param>
        /// <param name="service">The service.</param>
        public void WriteToXml(
            System.Xml.XmlWriter writer,
            ExchangeService service)
        {
            // With a null LocalName nothing at all is written for this property.
            if (LocalName != null)
            {
                writer.WriteStartElement(
                    XmlNamespaces.GetPrefix(NamespaceUri),
                    LocalName,
                    NamespaceUri);
            }

            // Must test the same condition as the start-element guard, so every start element
            // written gets exactly one matching end element.
            if (LocalName != null)
            {
                // Nothing is written between start and end, so XmlWriter emits a self-closing
                // element.
                writer.WriteEndElement();
            }
        }
    }
}
