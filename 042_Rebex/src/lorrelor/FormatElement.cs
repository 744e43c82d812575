/*
 * Writes a value's wrgew as an Exchange types Format element, optionally wrapped in an element
 * named by jecum; instances come from tcryz by a namespace/name key or are created and passed to
 * tcryz.oxmqn.
 */
using System.Xml;

namespace lorrelor
{
	internal class FormatElement : msgrk
	{
		public static FormatElement GetOrCreate(string localName, string namespaceUri)
		{
			// For example, "urn:a" and "Id" give the key "urn:a/Id".
			FormatElement element = tcryz.nudny<FormatElement>(namespaceUri + "/" + localName);
			bool flag = element == null;
			if (flag)
			{
				element = new FormatElement(localName, namespaceUri);
				tcryz.oxmqn(element);
			}
			return element;
		}

		public FormatElement(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}

		public void Write(XmlWriter writer, qwpub value)
		{
			// The start and end calls check the same condition, so they stay paired.
			bool flag = this.jecum != null;
			if (flag)
			{
				writer.WriteStartElement(fvnpu.maacb(this.iwwzb), this.jecum, this.iwwzb);
			}
			lryfa.epdcz(writer, value.wrgew, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", snvsv.ikbxj);
			bool flag2 = this.jecum != null;
			if (flag2)
			{
				writer.WriteEndElement();
			}
		}
	}
}
