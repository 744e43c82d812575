/*
 * Writes a content-free XML element, looking up an existing instance by namespace and name before
 * creating and registering a new one.
 */
#nullable disable
using System.Xml;

namespace Rebex.Net
{
	internal class EmptyElement : jmdco
	{
		public static EmptyElement GetOrCreate(string name, string ns)
		{
			var element = hjmdz.rpvya<EmptyElement>(ns + "/" + name);

			if (element == null)
			{
				element = new EmptyElement(name, ns);
				hjmdz.vejmt(element);
			}

			return element;
		}

		public EmptyElement(string name, string ns) : base(name, ns)
		{
		}

		public void WriteTo(XmlWriter writer, oukex state)
		{
			// If qxrnk is null, nothing is written; otherwise the start and end tags are written
			// back to back.
			if (qxrnk != null)
				writer.WriteStartElement(pbqyj.cezvz(mrlut), qxrnk, mrlut);

			if (qxrnk != null)
				writer.WriteEndElement();
		}
	}
}
