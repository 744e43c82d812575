/*
 * Writes an XML element with no content, and reuses instances by a namespace-plus-name key through
 * bttww.
 */
using System.Xml;

namespace nwfws
{
	internal class EmptyElement : trbga
	{
		public static EmptyElement GetOrCreate(string name, string ns)
		{
			EmptyElement element = bttww.jiezc<EmptyElement>(ns + "/" + name);
			// On a cache miss, a new instance is created and registered, so later calls with the
			// same pair return it.
			if (element == null)
			{
				element = new EmptyElement(name, ns);
				bttww.sfszb(element);
			}
			return element;
		}

		public EmptyElement(string name, string ns) : base(name, ns) {}

		public void WriteTo(XmlWriter writer, rakrz context)
		{
			// If vquxm is null, nothing is written; otherwise the start and end tags come out
			// together, with vjtsh.nombh giving the prefix.
			if (this.vquxm != null)
			{
				writer.WriteStartElement(vjtsh.nombh(this.hhdza), this.vquxm, this.hhdza);
			}
			if (this.vquxm != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
