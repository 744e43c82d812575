/*
 * Finds or creates and registers an element by name and provider, then writes a value's
 * MaxEntriesReturned field as XML, optionally inside a wrapping element.
 */
namespace kjxap
{
	using System.Xml;

	internal class CountElement : hpfhg
	{
		public static CountElement GetOrCreate(string provider, string name)
		{
			// The lookup key is name, a slash, then provider, so provider "p" and name "n" give
			// "n/p".
			CountElement val = gvcrn.widmi<CountElement>(name + "/" + provider);
			if (val == null)
			{
				val = new CountElement(provider, name);
				gvcrn.ebonl(val);
			}
			return val;
		}

		public CountElement(string provider, string name)
			: base(provider, name)
		{
		}

		public void WriteXml(XmlWriter writer, sygwo value)
		{
			if (oixsj != null)
			{
				writer.WriteStartElement(tzlyy.otfnv(neddg), oixsj, neddg);
			}
			// The child is written only when obsgu is set, so otherwise the wrapper is empty.
			if (value.obsgu)
			{
				uosrt.hxssd(writer, value.gxyts, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", lmgfy.jkxps);
			}
			if (oixsj != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
