/*
 * Writes an XML element with no content, finding an existing instance by namespace and local name
 * before creating and registering a new one.
 */
using SerializerContext = Rebex.Ews.EwsClientSerializerContext;

namespace euyfk
{
	internal class EmptyElement : cwyeb
	{
		public static EmptyElement GetOrCreate(string localName, string namespaceUri)
		{
			// The key joins namespace and local name with a slash, e.g. "urn:a" and "Id" give
			// "urn:a/Id".
			EmptyElement element = kvgvh.ukhpu<EmptyElement>(namespaceUri + "/" + localName);
			if (element == null)
			{
				element = new EmptyElement(localName, namespaceUri);
				kvgvh.bjxty(element);
			}
			return element;
		}

		public EmptyElement(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}

		public void Write(System.Xml.XmlWriter writer, SerializerContext context)
		{
			if (this.ukitg != null)
			{
				// With this XmlWriter overload, ukitg is the local name and qdpty the namespace;
				// nothing is written when ukitg is null.
				writer.WriteStartElement(ruksx.veqyu(this.qdpty), this.ukitg, this.qdpty);
			}
			if (this.ukitg != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
