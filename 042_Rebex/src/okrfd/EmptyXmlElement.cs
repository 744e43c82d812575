/*
 * Keeps one shared element per namespace and local name, and writes it as an empty element.
 */
using System.Xml;

namespace okrfd
{
	internal class EmptyXmlElement : emoqb
	{
		public static EmptyXmlElement GetOrCreate(string localName, string namespaceUri)
		{
			// The lookup key is the namespace and local name joined by a slash.
			EmptyXmlElement element = yuljx.dvwrb<EmptyXmlElement>(namespaceUri + "/" + localName);
			if(element == null)
			{
				element = new EmptyXmlElement(localName, namespaceUri);
				// Registering it lets later calls with the same key reuse this instance.
				yuljx.ltaqs(element);
			}
			return element;
		}

		public EmptyXmlElement(string localName, string namespaceUri) : base(localName, namespaceUri)
		{

		}

		public void Write(XmlWriter writer, luiqm context)
		{
			if(rrlbp != null)
			{
				// The prefix comes from the namespace in fkzlt, and rrlbp serves as the local
				// name.
				writer.WriteStartElement(lnfqu.eequo(fkzlt), rrlbp, fkzlt);
			}
			// Closing straight away leaves the element with no content, and nothing is written
			// when rrlbp is null.
			if(rrlbp != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
