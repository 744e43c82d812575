/*
 * Returns the QualifiedElement stored under a namespace and local name, building one on a miss,
 * and can write that element with no content.
 */
using blhug;
using imyyt;
using lirpd;
using System.Net.Security;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Xml;

namespace blhug
{
	internal class QualifiedElement : vawtx
	{
		public static QualifiedElement GetOrCreate(string localName, string namespaceUri)
		{
			// The key joins the namespace and the local name with a slash, so "urn:a" and "Item"
			// give "urn:a/Item".
			QualifiedElement element = brisalix.oxryu<QualifiedElement>(namespaceUri + "/" + localName);
			if (element == null)
			{
				element = new QualifiedElement(localName, namespaceUri);
				brisalix.gcqdu(element);
			}
			return element;
		}

		public QualifiedElement(string localName, string namespaceUri)
			: base(localName, namespaceUri)
		{
		}

		public void WriteEmpty(XmlWriter writer, zuuwo context)
		{
			// The start and end tags share the same ukvcz check, so either both are written or
			// neither is.
			if (ukvcz != null)
			{
				writer.WriteStartElement(xerbp.tsmtk(ecncq), ukvcz, ecncq);
			}
			if (ukvcz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
