/*
 * Shares one empty XML element per namespace and local name through nloyz, and writes it with no
 * content.
 */
using System.IO;
using System.Xml;
using Rebex;
using Rebex.Mail;
using Rebex.IO;
using Rebex.Net;


namespace byizj
{
	internal class EmptyElement: jqsqg
	{
		public static EmptyElement GetOrCreate (string localName, string namespaceUri)
		{
			// The key joins namespace and name with '/', so "urn:x" and "a" give "urn:x/a".
			EmptyElement element = nloyz.qscxq<EmptyElement>(namespaceUri + System.IO.Path.AltDirectorySeparatorChar + localName);
			if (element == null)
			{
				element = new EmptyElement(localName, namespaceUri);
				nloyz.tfbhr(element);
			}
			return element;
		}
		public EmptyElement (string localName, string namespaceUri): base(localName, namespaceUri)
		{
		}
		public void Write (XmlWriter writer, pgqlm context)
		{
			// When kwhil is null, nothing is written.
			if (kwhil != null)
			{
				writer.WriteStartElement(kmlgl.lcngx(csynu), kwhil, csynu);
			}
			if (kwhil != null)
			{
				// Closes the element right after its start tag, leaving it empty.
				writer.WriteEndElement();
			}
		}
	}
}
