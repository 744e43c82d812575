/*
 * Writes an XML element with no content, and reuses one instance for each namespace and local name
 * through a shared lookup that GetOrCreate fills on the first request.
 */
using System.Xml;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Rebex.Net;
using Rebex.Mail;
using Rebex.IO.Compression;
using System.Net.NetworkInformation;
using System.Net.Mime;
using System.Security.Authentication;

namespace ockpw
{
	internal class EmptyElementName : avmny
	{
		public static EmptyElementName GetOrCreate(string localName, string namespaceUri)
		{
			// The key joins the namespace and the local name with a slash, so "a" in "urn:x" gives
			// "urn:x/a".
			EmptyElementName a = jtzuo.uvwhj<EmptyElementName>(namespaceUri + "/" + localName);
			if (a == null)
			{
				a = new EmptyElementName(localName, namespaceUri);
				jtzuo.zkmye(a);
			}
			return a;
		}
		public EmptyElementName(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}
		public void WriteTo(XmlWriter writer, pusgq context)
		{
			if (adyvh != null)
			{
				// If adyvh is null, nothing is written; otherwise the end follows the start
				// directly, giving an element with no children.
				writer.WriteStartElement(wtpmo.saqrw(glrhp), adyvh, glrhp);
			}
			if (adyvh != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
