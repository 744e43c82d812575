/*
 * Writes a content-less XML element for a name and namespace, reusing an instance found under
 * namespace + "/" + name.
 */
using System.Xml;
using System.Xml.Serialization;

namespace nwypz
{
	internal class EmptyXmlElement : zdwdo
	{
		public static EmptyXmlElement GetOrCreate(string elementName, string xmlNamespace)
		{
			// For example, namespace "urn:a" and name "b" give the key "urn:a/b".
			EmptyXmlElement cached = vwzkz.qdzqv<EmptyXmlElement>(xmlNamespace + "/" + elementName);
			EmptyXmlElement element = cached;
			if (element == null)
			{
				element = new EmptyXmlElement(elementName, xmlNamespace);
				vwzkz.urgsh(element);
			}
			return element;
		}

		public EmptyXmlElement(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}

		public void Write(global::System.Xml.XmlWriter writer, wnnkh context)
		{
			string name = qzqqz;
			if (name != null)
			{
				writer.WriteStartElement(rpuop.jbsxd(iljar), qzqqz, iljar);
			}
			// Matches the check above, so an end tag follows only a written start tag.
			if (qzqqz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
