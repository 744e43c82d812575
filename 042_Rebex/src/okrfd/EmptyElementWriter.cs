/*
 * Writes an empty XML element, with a start tag directly followed by its end tag, and looks up or
 * creates one writer instance per namespace and name pair.
 */
using System.Xml;
using okrfd;

namespace okrfd
{
	class EmptyElementWriter : emoqb
	{
		public static EmptyElementWriter GetOrCreate(string name, string ns)
		{
			// The lookup key joins namespace and name with "/"; a new instance is passed to
			// yuljx.ltaqs when none is found.
			EmptyElementWriter instance = yuljx.dvwrb<EmptyElementWriter>(ns + "/" + name);
			if (instance == null)
			{
				instance = new EmptyElementWriter(name, ns);
				yuljx.ltaqs(instance);
			}
			return instance;
		}

		public EmptyElementWriter(string name, string ns)
			: base(name, ns)
		{
		}

		public void WriteTo(System.Xml.XmlWriter writer, kdito context)
		{
			// When rrlbp is null, neither tag is written, so the output gets nothing.
			if (rrlbp != null)
			{
				writer.WriteStartElement(lnfqu.eequo(fkzlt), rrlbp, fkzlt);
			}

			if (rrlbp != null)
			{
				writer.WriteEndElement();
			}
		}

	}
}
