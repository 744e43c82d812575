using System;
using System.Xml;

namespace Rebex.Net.Servers.Ews.Types
{
	/// <summary>
	/// Represents a cached XML element name.
	/// </summary>
	internal class ElementName : NameBase
	{
		/// <summary>
		/// Returns a shared instance for the specified local name and namespace, creating it when not cached yet.
		/// </summary>
		/// <param name="localName">Local name of the element.</param>
		/// <param name="namespaceUri">Namespace of the element.</param>
		public static ElementName Get(string localName, string namespaceUri)
		{
			// The cache key joins namespace and local name with a slash, so "urn:a" and "Item"
			// give "urn:a/Item".
			ElementName name = NameCache.Find<ElementName>(namespaceUri + "/" + localName);
			if (name == null)
			{
				name = new ElementName(localName, namespaceUri);
				NameCache.Add(name);
			}
			return name;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ElementName"/> class.
		/// </summary>
		/// <param name="localName">Local name of the element.</param>
		/// <param name="namespaceUri">Namespace of the element.</param>
		public ElementName(string localName, string namespaceUri)
			: base(localName, namespaceUri) { }

		/// <summary>
		/// Writes the element to an instance of System.Xml.XmlWriter.
		/// </summary>
		/// <param name="writer">An System.Xml.XmlWriter stream.</param>
		/// <param name="version">Version of the Exchange Web Services.</param>
		public void WriteTo(XmlWriter writer, ExchangeVersion version)
		{
			// A null local name writes nothing.
			if (LocalName != null)
			{
				writer.WriteStartElement(NamespacePrefix.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
			}
			// Same test as above, so an end element is written only after a start element, keeping
			// the writer balanced and leaving an empty element.
			if (LocalName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
