/*
 * Returns a cached element for a namespace and local name, creating and registering one if none
 * exists, and writes it as an empty XML element.
 */
using p48;
using velmetor;
using System.Runtime.CompilerServices;
using System.Xml;

namespace velmetor
{
	internal class bvcpo : dlwxu
	{
		public static bvcpo lssqu(string localName, string namespaceUri)
		{
			// The lookup key joins namespace and name with a slash, so "urn:a" and "b" give
			// "urn:a/b".
			bvcpo element = hergk.lholb<bvcpo>(namespaceUri + "/" + localName);
			if (element == null)
			{
				element = new bvcpo(localName, namespaceUri);
				hergk.sxqhc(element);
			}
			return element;
		}

		public bvcpo(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}

		public void pbgsz(XmlWriter xmlWriter, gfxrf options)
		{
			if (this.ofnbb != null)
			{
				xmlWriter.WriteStartElement(cddju.spjdj(this.ymwqn), this.ofnbb, this.ymwqn);
			}
			// With no ofnbb nothing is written; otherwise the end follows the start directly,
			// leaving the element empty.
			bool flag = this.ofnbb != null;
			if (flag)
			{
				xmlWriter.WriteEndElement();
			}
		}
	}
}
