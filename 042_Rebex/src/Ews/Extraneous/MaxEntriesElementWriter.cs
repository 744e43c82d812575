/*
 * Writes an element holding an optional MaxEntriesReturned child. GetInstance reuses or registers
 * a writer keyed ns + "/" + name, e.g. "x" and "urn:a" give "urn:a/x".
 */
using System.Xml;
using llsyw;

namespace Ews.Extraneous
{
	internal class MaxEntriesElementWriter : hjpof
	{
		public static MaxEntriesElementWriter GetInstance(string name, string ns)
		{
			MaxEntriesElementWriter a = vfmpa.lbpcw<MaxEntriesElementWriter>(ns + "/" + name);
			if (a == null)
			{
				a = new MaxEntriesElementWriter(name, ns);
				vfmpa.dguth(a);
			}
			return a;
		}

		public MaxEntriesElementWriter(string name, string ns)
			: base(name, ns)
		{
		}

		public void Write(XmlWriter writer, avyus value)
		{
			if (dtbui != null)
			{
				writer.WriteStartElement(zyzef.npqgo(jlafs), dtbui, jlafs);
			}
			// The child is written only when value.cxgvr is true; with it false and dtbui null,
			// nothing is written.
			if (value.cxgvr)
			{
				ykljq.yuovk(writer, value.uhpyt, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", potxf.artgw);
			}
			if (dtbui != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
