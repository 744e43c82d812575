/*
 * Builds element names keyed by namespace and name, reusing a registered instance when one is
 * found, and writes a name as an empty XML element when qcfta is set.
 */
using System.Xml;

namespace itdtf
{
	internal class QualifiedElementName : tldsi
	{
		public static QualifiedElementName GetOrCreate(string name, string namespaceUri)
		{
			// The lookup key is namespaceUri, a slash, then name, so "urn:a" and "b" give
			// "urn:a/b".
			QualifiedElementName element = gnvcc.cgnhy<QualifiedElementName>(namespaceUri + "/" + name);
			if (element == null)
			{
				element = new QualifiedElementName(name, namespaceUri);
				gnvcc.iqvmd(element);
			}
			return element;
		}

		public QualifiedElementName(string name, string namespaceUri)
			: base(name, namespaceUri)
		{
		}

		public void WriteEmptyElement(XmlWriter writer, wsxcm context)
		{
			if (qcfta != null)
			{
				// By the XmlWriter overload, the arguments are prefix, local name qcfta, and
				// namespace ugtlo.
				writer.WriteStartElement(fjlfw.finjv(ugtlo), qcfta, ugtlo);
			}
			if (qcfta != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
