namespace Rebex.Ews.Serialization
{
	/// <summary>
	/// Represents an XML element without content.
	/// </summary>
	internal class EmptyElement : ElementBase
	{
		#region static methods
		/// <summary>
		/// Gets the cached element for the given name and namespace, creating it when not cached yet.
		/// </summary>
		/// <param name="localName">Local name of the element.</param>
		/// <param name="namespaceUri">Namespace of the element.</param>
		/// <returns>Element instance.</returns>
		public static EmptyElement GetOrCreate(string localName, string namespaceUri)
		{
			// The lookup key joins namespace and name, so "urn:a" and "Item" give "urn:a/Item".
			EmptyElement element = ElementCache.Find<EmptyElement>(namespaceUri + "/" + localName);
			if (element == null)
			{
				element = new EmptyElement(localName, namespaceUri);
				ElementCache.Add(element);
			}
			return element;
		}
		#endregion

		/// <summary>
		/// Creates a new element.
		/// </summary>
		/// <param name="localName">Local name of the element.</param>
		/// <param name="namespaceUri">Namespace of the element.</param>
		public EmptyElement(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}

		/// <summary>
		/// Writes the element as an empty element.
		/// </summary>
		/// <param name="writer">Target XML writer.</param>
		/// <param name="context">Write context.</param>
		public void Write(System.Xml.XmlWriter writer, WriteContext context)
		{
			// A null LocalName writes nothing at all; the start and end calls share this test so
			// the writer's element stack stays balanced.
			if (LocalName != null)
			{
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
			}
			if (LocalName != null)
			{
				// With nothing written since the start tag, XmlWriter closes the element in short
				// form, such as <p:Name />.
				writer.WriteEndElement();
			}
		}
	}
}
