/*
 * Writes an srvhl value as an element that may contain a MaxEntriesReturned child in the Exchange
 * types namespace. Serializers come from a shared registry keyed by namespace and name, and are
 * created and registered on first request.
 */
using System.Xml;
using iivul;

namespace iivul
{
	internal class MaxEntriesElementSerializer : epolu
	{
		public static MaxEntriesElementSerializer GetOrCreate(string name, string namespaceUri)
		{
			MaxEntriesElementSerializer serializer = nsyjw.uawbk<MaxEntriesElementSerializer>(namespaceUri + "/" + name);
			if (serializer == null)
			{
				serializer = new MaxEntriesElementSerializer(name, namespaceUri);
				nsyjw.kqdce(serializer);
			}
			return serializer;
		}

		public MaxEntriesElementSerializer(string name, string namespaceUri)
			: base(name, namespaceUri)
		{
		}

		public void Write(XmlWriter writer, srvhl value)
		{
			// With a null lpcue, any child is written straight into the caller's current element.
			if (lpcue != null)
			{
				writer.WriteStartElement(jyfoi.otyht(cslbf), lpcue, cslbf);
			}
			// The child appears only when yptgx is set, and then carries hqkcs.
			if (value.yptgx)
			{
				ohthr.hluvc(writer, value.hqkcs, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", ymvxl.iadvw);
			}
			// Closes only the element opened above, which keeps the writer balanced.
			if (lpcue != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
