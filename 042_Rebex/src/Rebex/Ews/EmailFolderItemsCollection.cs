namespace Rebex.Ews {
    using System.Xml;

    /// <summary>
    /// Represents the collection of e-mail folders and items.
    /// </summary>
    internal class EmailFolderItemsCollection : FolderItemsCollection {

		#region Internal Factory methods

		/// <summary>
		/// Returns a cached object for the given local name and namespace, or creates and caches a new one.
		/// </summary>
		/// <param name="localName">Local name of the element to create.</param>
		/// <param name="ns">Namespace of the element to create.</param>
		/// <returns>EmailFolderItemsCollection instance.</returns>
		public static EmailFolderItemsCollection GetOrCreate(string localName, string ns) {
			// The cache key joins namespace and local name with a slash, so "ns" plus "Items"
			// gives "ns/Items". A null part adds nothing to the key.
			EmailFolderItemsCollection collection = ExchangeWebServices.FindCached<EmailFolderItemsCollection>(ns + "/" + localName);
			if (collection == null) {
				collection = new EmailFolderItemsCollection(localName, ns);
				// Later calls with the same pair get this instance back, not a new one.
				ExchangeWebServices.AddToCache(collection);
			}
			return collection;
		}

		#endregion


		/// <summary>
		/// Initializes a new instance of the <see cref="EmailFolderItemsCollection"/> class.
		/// </summary>
		/// <param name="localName">Local name of the element to create.</param>
		/// <param name="ns">Namespace of the element to create.</param>
		public EmailFolderItemsCollection(string localName, string ns) : base(localName, ns) {
		}

		/// <summary>
		/// Writes properties of this object to the specified <b>XmlWriter</b>.
		/// </summary>
		/// <param name="writer">
		/// An <b>XmlWriter</b> that is located at the location where this element
		/// should be written.
		/// </param>
		/// <param name="service">
		/// A reference to an <see cref="ExchangeService"/> instance whose user
		/// settings should be used for translating datatypes into their XML
		/// representation, and for proper XML encoding.
		/// </param>
		public void WriteProperties(XmlWriter writer, ExchangeService service) {
			// A null LocalName writes nothing at all. The start and end tags use the same test, so
			// they always stay paired.
			if (LocalName != null) {
				writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
			}
			if (LocalName != null) {
				// Nothing is written between the tags, so the element is written empty.
				writer.WriteEndElement();
			}
		}
	}
}
