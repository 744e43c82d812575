namespace kjkwg
{
	using System.Xml;

	internal class DeleteItemResponseMessage : yorbm
	{
		// Methods
		/// <summary>
		/// Returns the shared instance for the given name and namespace, creating and registering it if needed.
		/// </summary>
		public static DeleteItemResponseMessage GetOrCreate(string localName, string namespaceUri)
		{
			// Key is namespace, slash, local name, e.g. "urn:x" and "Item" give "urn:x/Item".
			DeleteItemResponseMessage a = udcke.koauq<DeleteItemResponseMessage>(namespaceUri + "/" + localName);
			if (a == null)
			{
				a = new DeleteItemResponseMessage(localName, namespaceUri);
				udcke.decpr(a);
			}
			return a;
		}
		public DeleteItemResponseMessage(string localName, string namespaceUri) : base(localName, namespaceUri) { }

		/// <summary>
		/// Writes the XML.
		/// </summary>
		/// <param name="writer">The <see cref="XmlWriter"/> to be written to.</param>
		/// <param name="service">The service.</param>
		public void WriteXml(XmlWriter writer, xkdcs service)
		{
			// Start and end tags share this null check, so an empty element is written only when
			// widaa is set; otherwise nothing is written.
			if (this.widaa != null)
			{
				writer.WriteStartElement(cswcw.mswso(raeox), this.widaa, raeox);
			}
			if (this.widaa != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
