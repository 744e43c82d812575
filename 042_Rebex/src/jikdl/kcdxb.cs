/*
 * Finds or creates element objects by namespace and name, and writes each as a content-free XML
 * element.
 */
namespace jikdl
{
	internal class kcdxb : lgvsz
	{
		public static kcdxb slsps(string localName, string namespaceUri)
		{
			// Key example: "urn:a" and "b" give "urn:a/b".
			kcdxb element = eusok.cxyuh<kcdxb>(namespaceUri + "/" + localName);
			if (element == null)
			{
				element = new kcdxb(localName, namespaceUri);
				eusok.dbujf(element);
			}
			return element;
		}

		public kcdxb(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}

		public void qzrha(global::System.Xml.XmlWriter writer, ehaeq options)
		{
			if (this.hktks != null)
			{
				// Null hktks skips both tags.
				writer.WriteStartElement(pdbrl.gmmpk(base.eeufl), this.hktks, base.eeufl);
			}
			if (this.hktks != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
