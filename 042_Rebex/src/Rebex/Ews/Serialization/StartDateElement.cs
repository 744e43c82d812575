namespace Rebex.Ews.Serialization
{
	using System;
	using System.Xml;

	/// <summary>
	/// Writes the start date of a range as an XML element.
	/// </summary>
	/// <threadsafety static="true" instance="false" />
	internal class StartDateElement : PropertyDefinitionBase
    {
        /// <summary>
        /// Returns the cached <see cref="StartDateElement" /> instance for the given name and namespace, creating it if needed.
        /// </summary>
        /// <returns>A <see cref="StartDateElement" /> instance.</returns>
        public static StartDateElement GetOrCreate(string name, string namespaceUri)
        {
            // The key joins namespace and name with a slash, e.g. "urn:a" and "Start" give
            // "urn:a/Start", so equal names in different namespaces get separate instances.
            StartDateElement a = PropertyDefinitionCache.Find<StartDateElement>(namespaceUri + "/" + name);
            if (a == null)
            {
                a = new StartDateElement(name, namespaceUri);
                PropertyDefinitionCache.Add(a);
            }

            return a;
        }

        /// <summary>
        /// Initializes a new instance of <see cref="StartDateElement" />.
        /// </summary>
        public StartDateElement(string name, string namespaceUri)
            : base(name, namespaceUri)
        { }

        public void WriteValue(XmlWriter writer, RecurrenceRange value)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // The inner element always uses the types namespace and a date-only format, whatever
            // this definition's namespace is.
            XmlValueWriter.WriteDateElement(writer, value.StartDate, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", DateFormat.DateOnly);
            // Must match the test above so the opened element is closed.
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
