/*
 * Returns one shared instance per namespace/name key, creating and registering it when the lookup
 * misses, and writes an element with no child content, emitted only when fciaz is non-null.
 */
using System.Xml;

using Rebex.Mail;

namespace zhboo 
{
	internal class EmptyElement : yagnn
	{
		public static EmptyElement GetOrCreate(string name, string ns)
		{
			EmptyElement element = dwdvu.soegr<EmptyElement>(ns + '/' + name);
			if (element == null)
			{
				element = new EmptyElement(name, ns);
				dwdvu.biury(element);
			}
			return element;
		}
		public EmptyElement(string name, string ns) : base(name, ns)
		{
		}
		
		public void Write(XmlWriter writer, rqsid value)
		{
			if (fciaz != null)
			{
				writer.WriteStartElement(lxcoo.vjvcg(rjlom), fciaz, rjlom);
			}
			if (fciaz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
