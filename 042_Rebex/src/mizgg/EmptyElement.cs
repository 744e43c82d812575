/*
 * Writes an element with no content, and looks up shared instances by a namespace/local-name key
 * before creating and handing new ones to qosqf.riodz.
 */
using System.Xml;
namespace mizgg
{
	internal class EmptyElement : xrmtg
	{
		public static EmptyElement GetOrCreate(string localName, string namespaceUri)
		{
			// The key joins namespace and local name with a slash, so "urn:x" and "a" give
			// "urn:x/a".
			EmptyElement element = qosqf.sxhwx<EmptyElement>(namespaceUri + "/" + localName);
			if (element == null)
			{
				element = new EmptyElement(localName, namespaceUri);
				qosqf.riodz(element);
			}
			return element;
		}
		public EmptyElement(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}
		public void Write(System.Xml.XmlWriter writer, hykgn context)
		{
			if (dxtod != null)
			{
				// Start and end share the same null check, so a null dxtod writes nothing and no
				// element is left open.
				writer.WriteStartElement(zkqhb.wgatd(obrqc), dxtod, obrqc);
			}
			if (dxtod != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
