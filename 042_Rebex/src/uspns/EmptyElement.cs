/*
 * Writes an XML element with no content, handing out instances looked up by a namespace-and-name
 * key and creating one when the lookup returns null.
 */
using System.Xml;

namespace uspns
{
	internal class EmptyElement : ihqwy
	{
		public static EmptyElement GetOrCreate(string elementName, string xmlNamespace)
		{
			// For example, namespace "urn:x" and name "a" give the key "urn:x/a".
			EmptyElement element = xgoad.qcjmw<EmptyElement>(xmlNamespace + "/" + elementName);
			if (element == null)
			{
				element = new EmptyElement(elementName, xmlNamespace);
				xgoad.gqsmz(element);
			}
			return element;
		}

		public EmptyElement(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}

		public void Write(XmlWriter writer, sbita context)
		{
			// When niikv is null nothing is written; otherwise an end tag directly follows the
			// start tag.
			if (niikv != null)
			{
				writer.WriteStartElement(kfprf.fjrul(fucnx), niikv, fucnx);
			}
			if (niikv != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
