/*
 * Looks up or creates element names keyed by namespace and local name, and writes each name as an
 * empty XML element.
 */
using mokme;

namespace mokme
{
	internal class QualifiedElementName : ivqto
	{
		public static QualifiedElementName GetOrCreate(string localName, string namespaceUri)
		{
			// The key joins namespace and local name with a slash, so "urn:a" and "b" give
			// "urn:a/b"; on a miss a new instance is built and passed to kowxr.ojirh.
			QualifiedElementName name = kowxr.dqoxf<QualifiedElementName>(namespaceUri + "/" + localName);
			if (name == null)
			{
				name = new QualifiedElementName(localName, namespaceUri);
				kowxr.ojirh(name);
			}
			return name;
		}

		public QualifiedElementName(string localName, string namespaceUri)
			: base(localName, namespaceUri)
		{
		}

		public void WriteElement(System.Xml.XmlWriter writer, evuvr context)
		{
			if (vvqcy != null)
			{
				writer.WriteStartElement(xaxcm.slgal(rskaa), vvqcy, rskaa);
			}
			// Nothing is written between start and end, so the output is an empty element; both
			// steps share the same null check and so stay paired.
			if (vvqcy != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
