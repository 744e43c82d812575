/*
 * Keeps one instance per namespace/name key, creating and registering it when the lookup misses,
 * and writes a wrapper element holding an optional MaxEntriesReturned child.
 */
using System.Xml;

using Rebex.Mail;

namespace zhboo 
{
	internal class MaxEntriesElement : yagnn
	{
		public static MaxEntriesElement GetOrCreate(string name, string ns)
		{
			MaxEntriesElement element = dwdvu.soegr<MaxEntriesElement>(ns + '/' + name);
			if (element == null)
			{
				element = new MaxEntriesElement(name, ns);
				dwdvu.biury(element);
			}
			return element;
		}
		public MaxEntriesElement(string name, string ns) : base(name, ns)
		{
		}
		
		public void Write(XmlWriter writer, iqdah value)
		{
			if (fciaz != null)
			{
				writer.WriteStartElement(lxcoo.vjvcg(rjlom), fciaz, rjlom);
			}
			// The child is written only when zxkxr is true; otherwise the wrapper, if written at
			// all, stays empty.
			if (value.zxkxr)
			{
				pafqz.jvjrx(writer, value.spapc, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", zexgy.warst);
			}
			if (fciaz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
