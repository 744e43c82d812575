/*
 * Looks up or registers one shared element type per namespace and name, and writes it as an empty
 * element whose start tag is closed at once.
 */
using System.Xml;

namespace oflwg
{
	internal class EmptyElementType : iaxlu
	{
		public static EmptyElementType GetOrCreate(string name, string ns)
		{
			// The lookup key joins namespace and name with a slash, so "urn:a" and "b" give
			// "urn:a/b".
			var info = jalaa.cosqh<EmptyElementType>(ns + "/" + name);
			if (info == null) { info = new EmptyElementType(name, ns); jalaa.iibgc(info); }
			return info;
		}

		public EmptyElementType(string name, string ns) : base(name, ns)
		{	}

		public void WriteTo(System.Xml.XmlWriter writer, ixgdg serializer)
		{
			if (yxqxg != null)
				writer.WriteStartElement(xcmcl.boabz(lqbyb), yxqxg, lqbyb);
			if (yxqxg != null)
				writer.WriteEndElement();
		}
	}
}
