namespace Rebex.Net.Servers.Ews {
    using System.Xml;
    
    /// <summary>
    /// Distinguished folder id type.
    /// </summary>
    /// <remarks>
    /// See [msdn:distinguishedfolderidnametype] for detailed explanation.
    /// </remarks>
    internal class DistinguishedFolderIdType : FolderIdType {
        
        /// <summary>
        /// Returns the cached instance for the specified id and owner, creating and caching a new one when none exists.
        /// </summary>
        public static DistinguishedFolderIdType GetOrCreate(string id, string owner) {
            // Cached instances are looked up by owner, a slash, then id, so id "inbox" with owner
            // "a" uses key "a/inbox". A null owner becomes an empty segment.
            DistinguishedFolderIdType folderId = FolderIdCache.Get<DistinguishedFolderIdType>(owner + "/" + id);
            if (folderId == null) {
                // A miss adds the new instance, so later calls with the same pair share it.
                folderId = new DistinguishedFolderIdType(id, owner);
                FolderIdCache.Add(folderId);
            }
            return folderId;
        }
        
        public DistinguishedFolderIdType(string id, string owner) : base(id, owner) {
        }
        
        /// <summary>
        /// Writes the current <see cref="EwsObject"/> to the specified <see cref="XmlWriter" /> using the specified <see cref="EwsMode"/>.
        /// </summary>
        /// <param name="xw">The writer to write the <see cref="EwsObject"/> to.</param>
        /// <param name="mode">The XML instructions for creating the document to which the <see cref="EwsObject"/> will be written.</param>
        public void WriteTo(XmlWriter xw, EwsMode mode) {
            // A null id writes nothing at all.
            if (this.m_id != null) {
                // The id itself becomes the element name, producing an empty element in the
                // protocol namespace.
                xw.WriteStartElement(EwsNamespaces.GetPrefix(Namespace), this.m_id, Namespace);
            }
            if (this.m_id != null) {
                xw.WriteEndElement();
            }
        }
    }
}
