/*
 * Looks up elements by namespace and name, creating and registering one when none is found, and
 * writes each as an XML element with no content.
 */
using System.Xml;

namespace okrfd
{
	internal class NamespacedElement : emoqb
	{
		public static NamespacedElement GetOrCreate(string name, string namespaceUri)
		{
			// The lookup key joins namespace and name, so "urn:a" and "item" give "urn:a/item".
			NamespacedElement element = yuljx.dvwrb<NamespacedElement>(namespaceUri + "/" + name);
			if (element == null)
			{
				element = new NamespacedElement(name, namespaceUri);
				yuljx.ltaqs(element);
			}
			return element;
		}
		public NamespacedElement(string name, string namespaceUri) : base(name, namespaceUri)
		{
		}
		public void WriteElement(XmlWriter writer, crdbw context)
		{
			if (this.rrlbp != null)
			{
				writer.WriteStartElement(lnfqu.eequo(fkzlt), this.rrlbp, fkzlt);
			}

			// This repeats the earlier check, so the end call is made only when a start element
			// was written.
			if (this.rrlbp != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
