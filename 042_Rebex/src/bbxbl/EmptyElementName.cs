namespace bbxbl
{
	/// <summary>
	/// A cached element name that is written as an empty XML element.
	/// Implements <see cref="kiewt" />
	/// </summary>
	/// <seealso cref="kiewt" />
	internal class EmptyElementName : kiewt
	{
		/// <summary>
		/// Returns the cached instance for the specified name and namespace, creating and caching it when missing.
		/// </summary>
		/// <param name="localName">The local name of the element.</param>
		/// <param name="namespaceUri">The namespace of the element.</param>
		/// <returns>EmptyElementName.</returns>
		public static EmptyElementName GetOrCreate(string localName, string namespaceUri)
		{
			// The key joins namespace and name, so "ns" and "Id" give "ns/Id"; null means nothing
			// is cached yet.
			EmptyElementName a = nmyjr.mkpmo<EmptyElementName>(namespaceUri + "/" + localName);
			if (a == null)
			{
				a = new EmptyElementName(localName, namespaceUri);
				nmyjr.gzikk(a);
			}
			return a;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="EmptyElementName" /> class.
		/// </summary>
		/// <param name="localName">The local name of the element.</param>
		/// <param name="namespaceUri">The namespace of the element.</param>
		public EmptyElementName(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}

		/// <summary>
		/// Writes the element as an empty element to the specified writer.
		/// </summary>
		/// <param name="writer">The XML writer.</param>
		/// <param name="context">The write context.</param>
		public void WriteTo(System.Xml.XmlWriter writer, fdxjw context)
		{
			// When audfx is null nothing is written; otherwise audfx is the local name and the
			// prefix is derived from the xblkb namespace.
			if (this.audfx != null)
			{
				writer.WriteStartElement(qzghv.zawau(this.xblkb), this.audfx, this.xblkb);
			}
			if (this.audfx != null)
			{
				// Nothing is written between start and end, so XmlWriter closes the element in
				// short form; the same null check keeps start and end paired.
				writer.WriteEndElement();
			}
		}
	}
}
