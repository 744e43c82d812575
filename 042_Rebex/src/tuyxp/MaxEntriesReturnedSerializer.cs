/*
 * Writes an optional MaxEntriesReturned element from the Exchange types namespace inside a wrapper
 * element, reusing one serializer per name and namespace cached in zyvjj.
 */
using System.Xml;

namespace tuyxp
{
	internal class MaxEntriesReturnedSerializer : iabpz
	{
		public static MaxEntriesReturnedSerializer GetOrCreate(string name, string namespaceUri)
		{
			// For name "Foo" and namespace "urn:x", the key is "urn:x/Foo".
			MaxEntriesReturnedSerializer local = zyvjj.ddpea<MaxEntriesReturnedSerializer>(namespaceUri + "/" + name);
			if (local == null)
			{
				local = new MaxEntriesReturnedSerializer(name, namespaceUri);
				zyvjj.ylnzi(local);
			}
			return local;
		}

		public MaxEntriesReturnedSerializer(string name, string namespaceUri) : base(name, namespaceUri)
		{
		}

		public void Write(XmlWriter writer, zmvej value)
		{
			if (pawua != null)
			{
				writer.WriteStartElement(scqrg.drfjx(guwey), pawua, guwey);
			}
			// Only when value.xvdgi is set is the inner element written; otherwise the wrapper, if
			// any, stays empty.
			if (value.xvdgi)
			{
				xskzm.npmqs(writer, value.ciato, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", eusap.oeemj);
			}
			if (pawua != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
