/*
 * Gets or creates one element name per namespace and name pair, and writes an empty XML element of
 * that name.
 */
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using System.Xml.Schema;
using Rebex;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Mime;
using normerel;

namespace normerel
{
	internal class XmlElementName: jefez
	{
		public static XmlElementName GetOrCreate(string name, string ns)
		{
			// The lookup key joins namespace and name with a slash, e.g. ns "urn:a" and name "b"
			// give "urn:a/b".
			XmlElementName element = uluje.rvtto<XmlElementName>(ns + "/" + name);
			if (element == null)
			{
				element = new XmlElementName(name, ns);
				uluje.kytyd(element);
			}
			return element;
		}
		public XmlElementName(string name, string ns) : base(name, ns)
		{
		}
		public void WriteEmpty(XmlWriter writer, muoue context)
		{
			if (this.ljved != null)
			{
				// ljved is the local name and ngpmx the namespace; the prefix comes from
				// ktcpa.dyktl. When ljved is null, both the start and the end are skipped, so
				// nothing is written.
				writer.WriteStartElement(ktcpa.dyktl(this.ngpmx), this.ljved, this.ngpmx);
			}
			if (this.ljved != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
