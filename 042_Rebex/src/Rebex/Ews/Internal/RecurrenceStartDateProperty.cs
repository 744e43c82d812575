namespace Rebex.Ews.Internal
{
    /// <summary>
    /// Represents the start date of a calendar item's recurrence range.
    /// </summary>
    internal class RecurrenceStartDateProperty : PropertyDefinition
    {

        #region public methods

        /// <summary>
        /// Gets singleton instance.
        /// </summary>
        public static RecurrenceStartDateProperty GetInstance(string localName, string namespaceUri)
        {

            // prepre UID
            string uid = namespaceUri + "/" + localName;

            // get instance object
            RecurrenceStartDateProperty obj = PropertyRegistry.Find<RecurrenceStartDateProperty>(uid);
            // The registry key joins namespace and name with a slash, so a namespace of "urn:a"
            // and a name of "Start" give "urn:a/Start". A null result means no description exists
            // yet for that pair, so only the first call for a given key creates one.
            if (obj == null)
            {

                // create instance
                obj = new RecurrenceStartDateProperty(localName, namespaceUri);
                // Registering the new object makes every later call with the same name and
                // namespace return this one shared description.
                PropertyRegistry.Register(obj);

            }

            // return instance
            return obj;

        }

        #endregion

        #region internal methods

        /// <summary>
        /// Creates new instance of <see cref="RecurrenceStartDateProperty" /> with the given element name and namespace.
        /// </summary>
        public RecurrenceStartDateProperty(string localName, string namespaceUri) :
            base(localName, namespaceUri)
        {
        }

        /// <summary>
        /// Writes the start date of the recurrence range to the given <see cref="System.Xml.XmlWriter"/>.
        /// </summary>
        /// <param name="writer">The writer to receive the element and value.</param>
        /// <param name="range">The recurrence range whose start date is written.</param>
        public void WriteValue(System.Xml.XmlWriter writer, RecurrenceRange range)
        {

            // Start the wrapping element
            if (ElementName != null) writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);

            // write start date
            XmlValueWriter.WriteDate(writer, range.StartDate, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", DateValueFormat.Date);

            // End the wrapping element
            if (ElementName != null) writer.WriteEndElement();

        }

        #endregion

    }
}
