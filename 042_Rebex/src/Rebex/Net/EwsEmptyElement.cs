namespace Rebex.Net
{
	using System.Xml;

	/// <summary>
	/// Represents an empty XML element identified by its local name and namespace.
	/// </summary>
	internal class EwsEmptyElement : EwsElementName
	{
		/// <summary>
		/// Gets a cached element with the specified name, or creates and caches a new one.
		/// </summary>
		/// <param name="localName">Local name of the element.</param>
		/// <param name="namespaceUri">Namespace URI of the element.</param>
		/// <returns>The element instance.</returns>
		public static EwsEmptyElement GetOrCreate(string localName, string namespaceUri)
		{
			// Key joins namespace and local name with "/", so one local name under two namespaces
			// gets separate entries.
			EwsEmptyElement element = EwsNameCache.Find<EwsEmptyElement>(namespaceUri + "/" + localName);
			if (element == null)
			{
				element = new EwsEmptyElement(localName, namespaceUri);
				EwsNameCache.Add(element);
			}
			return element;
		}

		public EwsEmptyElement(string localName, string namespaceUri)
			: base(localName, namespaceUri)
		{
		}

		/// <summary>
		/// Writes the element as an empty element.
		/// </summary>
		/// <param name="writer">XML writer to write into.</param>
		/// <param name="context">Write context.</param>
		public void Write(XmlWriter writer, EwsWriteContext context)
		{
			// A null local name writes nothing; both checks test the same condition so a start tag
			// is never left unclosed.
			if (LocalName != null)
			{
				writer.WriteStartElement(EwsNamespaces.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
			}
			if (LocalName != null)
			{
				// No content precedes this, so XmlWriter emits a self-closing tag.
				writer.WriteEndElement();
			}
		}
	}
}
