namespace Rebex.Ews {
    /// <summary>
    /// Represents a named (e.g. John) email address (e.g. john@mail.example).
    /// </summary>
    internal class EmailAddress : QualifiedName {
        #region public members

        /// <summary>
        /// Caches a single instance per name.
        /// </summary>
        public static EmailAddress Get(string localName, string namespaceUri) {
            EmailAddress emailAddress = null;
            // Key joins namespace and local name: "urn:x" and "to" give "urn:x/to". A null
            // namespace counts as empty text.
            var name = namespaceUri + "/" + localName;

            emailAddress = ObjectCache.Get<EmailAddress>(name);

            if (emailAddress == null) {
                emailAddress = new EmailAddress(localName, namespaceUri);
                ObjectCache.Add(emailAddress);
            }

            return emailAddress;
        }

        /// <summary>
        /// Serializes the address as XML.
        /// </summary>
        public void WriteTo(System.Xml.XmlWriter writer, SerializationContext context) {
            if (LocalName != null) {
                writer.WriteStartElement(XmlElements.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
            }

            // Same test as the start, so the end tag pairs with it; a null local name writes
            // nothing.
            if (LocalName != null) {
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Initializes a new instance of an EmailAddress.
        /// </summary>
        public EmailAddress(string localName, string namespaceUri) : base(localName, namespaceUri) { }

        #endregion
    }
}
