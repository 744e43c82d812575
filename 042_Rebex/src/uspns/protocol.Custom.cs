/*
 * Writes an XML element with no content, reusing one shared instance for each namespace and name
 * pair.
 */
using System.Xml;

namespace uspns
{
	internal class EmptyElement : ihqwy
	{
		public static EmptyElement GetOrCreate(string elementName, string xmlNamespace)
		{
			// The cache key joins namespace and name with a slash, so "urn:a" and "item" look up
			// "urn:a/item".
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
		
		public void Write(System.Xml.XmlWriter writer, woygz context)
		{
			if (this.niikv != null)
			{
				// The third argument is the namespace URI, and the prefix comes from that same
				// namespace.
				writer.WriteStartElement(kfprf.fjrul(this.fucnx), this.niikv, this.fucnx);
			}
			if (this.niikv != null)
			{
				// Closing right after opening leaves the element empty; when niikv is null,
				// nothing is written at all.
				writer.WriteEndElement();
			}
		}
	}
}
