/*
 * Gets elements by namespace and name, and writes each one as a start tag followed at once by its
 * end tag.
 */
using System.Xml;

namespace snsrg
{
	internal class EmptyElement : hovin
	{
		// Methods
		public static EmptyElement GetOrCreate(string localName, string namespaceUri)
		{
			// The key joins namespace and name, so "urn:a" and "b" give "urn:a/b".
			var result = lqjbm.rgdlf<EmptyElement>(namespaceUri + "/" + localName);
			if (result == null)
			{
				result = new EmptyElement(localName, namespaceUri);
				lqjbm.uqhxb(result);
			}

			return result;
		}

		public EmptyElement(string localName, string namespaceUri)
			: base(localName, namespaceUri)
		{
		}

		public void WriteTo(System.Xml.XmlWriter writer, wbael context)
		{
			// If vldsf is null, nothing is written.
			if (vldsf != null)
			{
				writer.WriteStartElement(wnhyv.kmhpf(ywmza), vldsf, ywmza);
			}

			if (vldsf != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
