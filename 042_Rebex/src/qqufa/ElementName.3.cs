/*
 * Looks up an element name by namespace and local name, creating and registering it on a miss, and
 * writes it as an empty XML element when its uujkm field is set.
 */
using Rebex;
using Rebex.Security.Cryptography;
using Rebex.Net;
using Rebex.Mail;
using System.Xml;
using System.Xml.XPath;
using System.Net.Http;
namespace qqufa
{
	internal class ElementName : umwao
	{
		public static ElementName GetOrCreate(string name, string ns)
		{
			// The key joins namespace and name with a slash, so namespace "urn:a" and name "b"
			// give "urn:a/b".
			ElementName element = ejldd.cjsdh<ElementName>(ns + "/" + name);
			if (element == null)
			{
				element = new ElementName(name, ns);
				ejldd.bmhlu(element);
			}
			return element;
		}

		public ElementName(string name, string ns) : base(name, ns)
		{
		}

		public void WriteTo(XmlWriter writer, bjnvh context)
		{
			if (this.uujkm != null)
			{
				// The end element follows right away, so the element has no content.
				writer.WriteStartElement(qgqra.lzgkc(jbift), this.uujkm, jbift);
			}
			if (this.uujkm != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
