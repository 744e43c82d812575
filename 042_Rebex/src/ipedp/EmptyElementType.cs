/*
 * Writes an XML element with no content, keeping one cached instance for each namespace-and-name
 * pair.
 */
using System.Xml;

namespace ipedp
{
	internal class EmptyElementType : uyxvg
	{
		public static EmptyElementType GetOrCreate(string name, string namespaceUri)
		{
			// The key is the namespace and name joined by a slash, so "a" in "urn:x" is looked up
			// as "urn:x/a".
			EmptyElementType element = vgzlq.zyzqd<EmptyElementType>(namespaceUri + "/" + name);
			bool flag = element == null;
			if (flag)
			{
				element = new EmptyElementType(name, namespaceUri);
				vgzlq.crjte(element);
			}
			return element;
		}

		public EmptyElementType(string name, string namespaceUri) : base(name, namespaceUri)
		{
		}

		public void Write(XmlWriter writer, tkwxq context)
		{
			bool flag = this.ncuvf != null;
			if (flag)
			{
				// Local name ncuvf, with the prefix that idmpl gives for namespace jrbjw; nothing
				// is written when ncuvf is null.
				writer.WriteStartElement(this.idmpl.xaxsd(this.jrbjw), this.ncuvf, this.jrbjw);
			}
			bool flag2 = this.ncuvf != null;
			if (flag2)
			{
				writer.WriteEndElement();
			}
		}
	}
}
