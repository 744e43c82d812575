namespace psmwo {
	/// <summary>
	/// An XML element without content that is written as an empty element.
	/// </summary>
	internal class EmptyElement : tahkh {

		/// <summary>
		/// Returns the registered instance for the specified element name and namespace, creating and registering one if none exists.
		/// </summary>
		/// <param name="namespaceUri">Node namespace</param>
		/// <param name="localName">Node local name</param>
		public static EmptyElement GetInstance(string namespaceUri, string localName)
		{
			// The lookup key is the local name, a slash, then the namespace, so "Item" in "urn:a"
			// is keyed "Item/urn:a".
			var instance = lfgrd.eckhf<EmptyElement>(localName + "/" + namespaceUri);
			if (instance == null)
			{
				instance = new EmptyElement(namespaceUri, localName);
				lfgrd.hgvpk(instance);
			}
			return instance;
		}

		/// <summary>
		/// Creates a new instance of the type with the specified element name and namespace.
		/// </summary>
		/// <param name="namespaceUri">Node namespace</param>
		/// <param name="localName">Node local name</param>
		public EmptyElement(string namespaceUri, string localName) : base(namespaceUri, localName) { }
		#region Serialization text.

		/// <summary>
		/// Serializes the current object graph to the specified <see cref="T:System.Xml.XmlWriter"/>.
		/// </summary>
		/// <param name="writer">The XML writer to serialize to.</param>
		/// <param name="writerContext">An optional <see cref="T:psmwo.ybvbw"/> instance.</param>
		public void WriteTo(System.Xml.XmlWriter writer, ybvbw writerContext)
		{
			// When kthil is null nothing is written; the start and end calls share this check so
			// they always stay paired.
			if (kthil != null)
			{
				writer.WriteStartElement(qkwlo.pwiss(fbthq), kthil, fbthq);
			}
			// (no content, serializes to empty element)
			if (kthil != null)
			{
				// Nothing was written since the start tag, so XmlWriter closes it as a
				// self-closing empty element.
				writer.WriteEndElement();
			}
		}

		#endregion

	}

}
