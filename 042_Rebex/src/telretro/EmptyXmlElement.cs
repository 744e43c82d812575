/*
 * Writes an XML element with no content, reusing an instance that zdnuw.qjndl returns for its key
 * or else creating one and passing it to zdnuw.ccelz.
 */
using System.Xml;

namespace telretro 
{
	internal class EmptyXmlElement : woczo 
	{
		public static EmptyXmlElement GetOrCreate(string localName, string namespaceUri) 
		{
			// For namespace "urn:x" and name "item", the lookup key is "urn:x/item".
			EmptyXmlElement element = zdnuw.qjndl<EmptyXmlElement>(namespaceUri + "/" + localName);

			if (element != null)
			{
				return element;
			}


			element = new EmptyXmlElement(localName, namespaceUri);
			zdnuw.ccelz(element);

			return element;
		}


		public EmptyXmlElement(string localName, string namespaceUri) : base(localName, namespaceUri) 
		{			
		}

		public void Write(XmlWriter writer, lonsm context)
		{
			if (this.efknt != null)
			{
				// Nothing is written when efknt is null; otherwise the start and end tags are
				// written back to back, giving an empty element.
				writer.WriteStartElement(wifll.ivrkb(this.kpdfx), this.efknt, this.kpdfx);
			}

			if (this.efknt != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
