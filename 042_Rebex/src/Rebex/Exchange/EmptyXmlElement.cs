/*
 * Gives one instance per name and namespace, found by NA.Z under a "namespace/name" key, and
 * writes it as an element with no content.
 */
using System.Xml;

namespace Rebex.Exchange
{
	internal class EmptyXmlElement : VPR
	{

		public EmptyXmlElement(string elementName , string xmlNamespace)
			: base (elementName, xmlNamespace)
		{
		}
		public static EmptyXmlElement GetOrCreate(string elementName, string xmlNamespace)
		{
			EmptyXmlElement element = NA.Z<EmptyXmlElement>(xmlNamespace + "/" + elementName);
			if (element == null)
			{
				// Built only when NA.Z returns null, then passed to NA.T.
				element = new EmptyXmlElement(elementName, xmlNamespace);
				NA.T(element);
			}
			return element;
		}

		
		public void WriteXml(XmlWriter writer, CCJ context)
		{

			// A null ElementName writes nothing.
			if (this.ElementName != null)
				writer.WriteStartElement(WBR.O(this.XmlNamespace),this.ElementName, this.XmlNamespace);

			if(this.ElementName != null)
				writer.WriteEndElement();
		}
	}
}
