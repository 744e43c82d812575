/*
 * Fetches a shared element by namespace and name, creating and registering it when absent, and
 * writes it as an element with no content.
 */
namespace pwpwv
{
	internal class EmptyElement : pwpwv.zomcf
	{
		public static pwpwv.EmptyElement GetOrCreate(string localName, string namespaceUri)
		{
			// The key joins namespace and name, so "urn:a" and "b" give "urn:a/b".
			pwpwv.EmptyElement element = pwpwv.mutxe.rgvev<pwpwv.EmptyElement>(namespaceUri + "/" + localName);
			if (element == null)
			{
				element = new pwpwv.EmptyElement(localName, namespaceUri);
				pwpwv.mutxe.lhxqt(element);
			}
			return element;
		}

		public EmptyElement(string localName, string namespaceUri)
			: base(localName, namespaceUri)
		{
		}

		public void Write(System.Xml.XmlWriter writer, pwpwv.twcyd state)
		{
			if ((this.ehwux != null))
			{
				// ehwux is the local name and hfdrt the namespace URI.
				writer.WriteStartElement(pwpwv.jnlis.pfpdx(this.hfdrt), this.ehwux, this.hfdrt);
			}
			if ((this.ehwux != null))
			{
				// This uses the same check as the start tag, so the tags stay paired.
				writer.WriteEndElement();
			}
		}
	}
}
