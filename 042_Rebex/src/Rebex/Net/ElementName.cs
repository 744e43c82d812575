using System.Xml;

namespace Rebex.Net
{
	/// <summary>
	/// Represents an XML element name made of a local name and a namespace.
	/// </summary>
	internal class ElementName : XmlNameBase
	{
		/// <summary>
		/// Gets the shared instance for the given local name and namespace, creating and caching it when needed.
		/// </summary>
		/// <param name="localName">The local name of the element.</param>
		/// <param name="namespaceUri">The namespace of the element.</param>
		public static ElementName Get(string localName, string namespaceUri)
		{
			// The lookup key joins the namespace and the local name with a slash, so the same pair
			// maps to one cached entry.
			ElementName name = NameCache.Find<ElementName>(namespaceUri + "/" + localName);
			if (name == null)
			{
				name = new ElementName(localName, namespaceUri);
				NameCache.Add(name);
			}
			return name;
		}

		public ElementName(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}

		/// <summary exclude="true">
		/// Writes the element to the XML.
		/// Serves the Send/Receive methods.
		/// </summary>
		/// <param name="writer">The <see cref="System.Xml.XmlWriter" /> to write to.</param>
		/// <param name="context">The context in which the writing is performed.</param>
		public void WriteTo(System.Xml.XmlWriter writer, SerializerState context)
		{
			if (this.LocalName != null)
			{
				// With no local name nothing is written; otherwise the start and end tags are
				// written back to back, giving an empty element.
				writer.WriteStartElement(Schema.BaseName(Namespace), this.LocalName, Namespace);
			}

			if (this.LocalName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
