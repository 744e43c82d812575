/*
 * Writes an element holding an optional MaxEntriesReturned child in the Exchange types namespace,
 * keeping one cached instance per namespace and name pair.
 */
using System.Xml;

namespace lorrelor
{
	internal class MaxEntriesElementWriter: msgrk
	{
		public static MaxEntriesElementWriter GetOrCreate(string name, string ns)
		{
			MaxEntriesElementWriter x = tcryz.nudny<MaxEntriesElementWriter>(ns+"/"+name);
			if (x == null)
			{
				x = new MaxEntriesElementWriter(name, ns);
				tcryz.oxmqn(x);
			}
			return(x);
		}

		public MaxEntriesElementWriter(string name, string ns) : base(name, ns)
		{
		}

		public void Write(XmlWriter writer, ahbwy value)
		{
			if (this.jecum != null)
			{
				writer.WriteStartElement(fvnpu.maacb(this.iwwzb), this.jecum, this.iwwzb);
			}
			// The child appears only when nkkya is set; with a null jecum it goes straight into
			// the writer's current element.
			if (value.nkkya)
			{
				lryfa.bnuiv(writer, value.cjhjx, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", snvsv.ikbxj);
			}
			if (this.jecum != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
