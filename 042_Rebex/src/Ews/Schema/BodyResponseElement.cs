namespace Ews.Schema
{
    /// <summary>
    /// Represents the &lt;BodyResponse&gt; schema type.
    /// </summary>
    internal class BodyResponseElement : XsElem {
        /// <summary>
        /// Loads cached instance of the <see cref="XsElem"/> class of the given name and namespace or creates a new one if it was not yet cached.
        /// </summary>
        /// <param name="name">
        /// The name of the element.
        /// </param>
        /// <param name="ns">
        /// The namespace of the element.
        /// </param>
        public static BodyResponseElement GetOrCreate(string name, string ns) {
            // The cache key joins namespace and name with a slash, so "Body" in namespace "urn:a"
            // is looked up as "urn:a/Body".
            BodyResponseElement element = ElementCache.Find<BodyResponseElement>(ns + "/" + name);
            if (element == null)
            {
                element = new BodyResponseElement(name, ns);
                ElementCache.Add(element);
            }
            return element;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="XsElem"/> class for the specified element name and namespace.
        /// </summary>
        /// <param name="name">
        /// The name of the element.
        /// </param>
        /// <param name="ns">
        /// The namespace of the element.
        /// </param>
        public BodyResponseElement(string name, string ns) : base(name, ns) {
        }

        /// <summary>
        /// Serializes this instance to an XML writer.
        /// </summary>
        /// <param name="writer">
        /// The writer used to serialize this instance.
        /// </param>
        /// <param name="component">
        /// The instance to be serialized.
        /// </param>
        public void Write(System.Xml.XmlWriter writer, BodyResponse component)
        {
            // With no name, no wrapper element is written and Format goes straight into the
            // caller's currently open element.
            if (this.Name != null)
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(this.Namespace), this.Name, this.Namespace);

            // Format always uses the fixed types namespace, whatever namespace this element
            // carries.
            XsWriter.WriteEnum(writer, component.Format, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", XsOccurs.Optional);
            // This repeats the opening test so that start and end elements stay paired.
            if (this.Name != null)
                writer.WriteEndElement();
        }
    }
}
