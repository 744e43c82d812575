using System.Xml;

namespace Rebex.Ews.Internal {
    /// <summary>
    /// Contains information about extended properties.
    /// </summary>
    internal class ExtendedPropertyTag : PropertyTag {
        /// <summary>
        /// Gets the extended property tag for the specified properties, creating and registering it if needed.
        /// </summary>
        /// <param name="propertySetId">Property set identifier.</param>
        /// <param name="propertyId">Property identifier.</param>
        /// <returns>An extended property tag.</returns>
        public static ExtendedPropertyTag GetOrCreate(string propertySetId, string propertyId) {
            // The lookup key puts the property ID before the set ID, separated by "/". A null part
            // concatenates as an empty string, so null and "" map to the same tag.
            ExtendedPropertyTag extendedPropertyTag = PropertyTagRegistry.Find<ExtendedPropertyTag>(propertyId + "/" + propertySetId);
            if (extendedPropertyTag == null) {
                extendedPropertyTag = new ExtendedPropertyTag(propertySetId, propertyId);
                PropertyTagRegistry.Register(extendedPropertyTag);
            }
            return extendedPropertyTag;
        }

        /// <summary>
        /// Creates an extended property tag for the specified properties.
        /// </summary>
        /// <param name="propertySetId">Property set identifier.</param>
        /// <param name="propertyId">Property identifier.</param>
        public ExtendedPropertyTag(string propertySetId, string propertyId) : base(propertySetId, propertyId) {
        }

        /// <summary>
        /// Write into XML format to allow saving into XML file.
        /// </summary>
        /// <param name="xw">XmlWriter to write with.</param>
        /// <param name="context">Context used in saving.</param>
        public void WriteXml(XmlWriter xw, SaveContext context) {
            // The element is named after the property set ID. When that ID is null, nothing is
            // written.
            if (PropertySetId != null) {
                xw.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), PropertySetId, NamespaceUri);
            }

            // This repeats the start condition so every start element is closed exactly once.
            if (PropertySetId != null) {
                xw.WriteEndElement();
            }
        }
    }
}
