/*
 * Looks up or creates an XML element name keyed by namespace and local name, and writes it to an
 * XmlWriter as an empty element when its zlvor field is set.
 */
using System.Xml;
using Rebex.Mail;
using Rebex;
using System.Security.Cryptography;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;

namespace ixcdq
{
	internal class XmlElementName : tfike
	{
		public static XmlElementName GetOrCreate(string localName, string namespaceUri)
		{
			// The key joins namespace and local name with a slash, e.g. "urn:x" and "a" give
			// "urn:x/a".
			XmlElementName instance = napkb.rymcn<XmlElementName>(namespaceUri + "/" + localName);
			if (instance == null)
			{
				instance = new XmlElementName(localName, namespaceUri);
				// The new instance is passed to napkb.uwjop only when the lookup returned null.
				napkb.uwjop(instance);
			}
			return instance;
		}

		public XmlElementName(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}

		public void WriteTo(XmlWriter writer, fsglc context)
		{
			if (this.zlvor != null)
			{
				writer.WriteStartElement(bdopf.yjpms(this.njrdy), this.zlvor, this.njrdy);
			}
			// Nothing is written between start and end, so the element is empty.
			if (this.zlvor != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
