namespace huxpi {
    using System.Xml;
    
    /// <summary>
    /// Represents a qualified XML element name.
    /// </summary>
    internal class RsCalendarGroupOwner : XmlElementName {
        /// <summary>
        /// <para>
        /// Returns an instance of the RsCalendarGroupOwner class.
        /// If such an instance already exists, it will be reused; if not, it will be created.
        /// This prevents having several instances with identical values.
        /// </para>
        /// </summary>
        public static RsCalendarGroupOwner GetInstance(string value, string emailAddress) {
            // The cache key is the namespace URI, a slash, then the local name, so namespace
            // "urn:a" with local name "Owner" gives "urn:a/Owner".
            RsCalendarGroupOwner fullEmailAddress = ElementNameCache.Find<RsCalendarGroupOwner>(emailAddress + "/" + value);
            // Only on a cache miss is a new instance created and registered, so later calls with
            // the same pair return that one object.
            if (fullEmailAddress == null) {
                fullEmailAddress = new RsCalendarGroupOwner(value, emailAddress);
                ElementNameCache.Add(fullEmailAddress);
            }
            return fullEmailAddress;
        }
        
        /// <summary>
        /// <para>
        /// Initializes a new instance of the RsCalendarGroupOwner class.
        /// </para>
        /// </summary>
        /// <param name="value">
        /// <para>
        /// Initial value of <c>LocalName</c>.
        /// </para>
        /// </param>
        /// <param name="emailAddress">
        /// <para>
        /// Initial value of <c>NamespaceUri</c>.
        /// </para>
        /// </param>
        public RsCalendarGroupOwner(string value, string emailAddress) : 
                base(value, emailAddress) {
        }
        
        /// <summary>
        /// <para>
        /// Serializes this object into XML.
        /// </para>
        /// </summary>
        /// <param name="writer">
        /// <para>
        /// The writer to serialize to.
        /// </para>
        /// </param>
        /// <param name="naming">
        /// <para>
        /// XML naming to write.
        /// </para>
        /// </param>
        public void WriteTo(XmlWriter writer, XmlNaming naming) {
            // A null LocalName writes nothing at all.
            if (this.LocalName != null) {
                writer.WriteStartElement(XmlPrefixes.GetPrefix(this.NamespaceUri), this.LocalName, this.NamespaceUri);
            }
            // This repeats the start check so start and end stay paired; nothing is written
            // between them, so the element is empty.
            if (this.LocalName != null) {
                writer.WriteEndElement();
            }
        }
    }
}
