/*
 * Returns one shared name object per namespace and local name, creating and registering it when
 * none is found, and can write that name as an empty XML element.
 */
using Rebex;
using Rebex.Net;
using Rebex.Security;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace ypdmu
{
	internal class QualifiedElementName : qbvet
	{
		public static QualifiedElementName GetOrCreate(string localName, string namespaceUri)
		{
			// The lookup key joins the namespace and local name with a slash, e.g. "urn:a" and
			// "item" give "urn:a/item".
			QualifiedElementName name = aeosr.giobw<QualifiedElementName>(namespaceUri + "/" + localName);
			if (name == null)
			{
				name = new QualifiedElementName(localName, namespaceUri);
				aeosr.glsls(name);
			}
			return name;
		}
		public QualifiedElementName(string localName, string namespaceUri) : base(localName, namespaceUri) { }
		public void WriteEmptyElement(System.Xml.XmlWriter writer, ohxaw context)
		{
			// Nothing is written when qksfb is null; otherwise the start and end element are
			// always written as a pair.
			if (qksfb != null)
			{
				writer.WriteStartElement(pvtbq.tkuyf(eioox), qksfb, eioox);
			}
			if (qksfb != null)
			{
				writer.WriteEndElement();
			}
		}

	}
}
