/*
 * Writes an element whose one optional child is MaxEntriesReturned in the Exchange 2006 types
 * namespace. GetOrCreate caches writers under "namespaceUri/name", and Write wraps the child only
 * when vldsf is set.
 */
using System.Xml;

namespace snsrg
{
	internal class MaxEntriesElementWriter : hovin
	{
		public static MaxEntriesElementWriter GetOrCreate(string name, string namespaceUri)
		{
			MaxEntriesElementWriter writer = lqjbm.rgdlf<MaxEntriesElementWriter>(namespaceUri + "/" + name);
			if (writer == null)
			{
				writer = new MaxEntriesElementWriter(name, namespaceUri);
				lqjbm.uqhxb(writer);
			}
			return writer;
		}

		public MaxEntriesElementWriter(string name, string namespaceUri) : base(name, namespaceUri)
		{
		}

		public void Write(XmlWriter writer, eiptu value)
		{
			if (vldsf != null)
			{
				writer.WriteStartElement(wnhyv.kmhpf(ywmza), vldsf, ywmza);
			}
			// The child is emitted only when value.tgezy is true, passing value.ehykd to
			// mqpyt.acbum.
			if (value.tgezy)
			{
				mqpyt.acbum(writer, value.ehykd, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", ywbov.zabek);
			}
			// Must match the start-tag test, or the XmlWriter gets an unmatched end tag.
			if (vldsf != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
