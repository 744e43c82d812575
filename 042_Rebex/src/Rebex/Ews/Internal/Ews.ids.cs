/*
 * Keeps one element-name object per namespace and local name, creating and registering it on a
 * cache miss, and writes it as an empty XML element.
 */
using System.Xml;
using System.Security.Cryptography;
using Rebex.Mail;
using Rebex;
using kbjce;

namespace Rebex.Ews.Internal
{
	internal class CachedElementName: nltzg
	{
		public static CachedElementName GetOrCreate(string localName, string namespaceUri)
		{
			// The key joins the namespace and the local name with '/', so namespace "a" and name
			// "b" give "a/b".
			CachedElementName name = dzjac.majdu<CachedElementName>(namespaceUri + '/' + localName);
			if (name == null)
			{
				name = new CachedElementName(localName, namespaceUri);
				dzjac.xfabu(name);
			}
			return name;
		}

		public CachedElementName(string localName, string namespaceUri): base(localName, namespaceUri)
		{
		}

		public void WriteElement(XmlWriter writer, ffzbu context)
		{
			if (this.rxhhw != null)
			{
				writer.WriteStartElement(ksoji.xfymx(this.drwie), this.rxhhw, this.drwie);
			}
			// Both checks test the same field, so the start and end tags are written together or
			// not at all.
			if (this.rxhhw != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
