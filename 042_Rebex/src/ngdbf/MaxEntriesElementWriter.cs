/*
 * Writes an element that may hold a MaxEntriesReturned child taken from the vghcl argument.
 * Instances come from GetOrCreate, keyed by "namespace/name".
 */
using System.Xml;

using Rebex.Net;

namespace ngdbf
{
	class MaxEntriesElementWriter : jtqdp
	{
		public static MaxEntriesElementWriter GetOrCreate(string name, string ns)
		{
			MaxEntriesElementWriter x = iyfyl.aworw<MaxEntriesElementWriter>(ns + "/" + name);
			if (x == null)
			{
				x = new MaxEntriesElementWriter(name, ns);
				iyfyl.xywnk(x);
			}
			return x;
		}
		public MaxEntriesElementWriter(string localName, string ns)
			: base(localName, ns)
		{
		}

		public void Write(XmlWriter w, vghcl o)
		{
			if (txpxi != null)
				w.WriteStartElement(tufbg.txwsu(usmfv), txpxi, usmfv);
			// The child is written only when iuuep is set. Otherwise the wrapper, if written,
			// stays empty.
			if (o.iuuep)
				dmhpf.obqdi(w, o.rmsjl, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", mshqf.igdhi);
			if (txpxi != null)
				w.WriteEndElement();
		}
	}
}
