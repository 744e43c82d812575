/*
 * Writes an empty XML element and keeps one shared instance per namespace and local name, found in
 * ejldd under the key namespaceUri + "/" + localName or else created and registered there.
 */
using System.Xml;

namespace qqufa
{
	internal class EmptyWrapperElement : umwao
	{
		public static EmptyWrapperElement GetOrCreate(string localName, string namespaceUri)
		{
			EmptyWrapperElement element = ejldd.cjsdh<EmptyWrapperElement>(namespaceUri + "/" + localName);
			if (element == null)
			{
				element = new EmptyWrapperElement(localName, namespaceUri);
				ejldd.bmhlu(element);
			}
			return element;
		}

		public EmptyWrapperElement(string localName, string namespaceUri)
			: base(localName, namespaceUri)
		{
		}

		public void WriteTo(XmlWriter writer, jugnw value)
		{
			// With uujkm null, neither tag is written.
			if (uujkm != null)
			{
				writer.WriteStartElement(qgqra.lzgkc(jbift), uujkm, jbift);
			}
			if (uujkm != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
