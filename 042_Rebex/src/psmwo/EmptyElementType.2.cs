/*
 * Keeps one shared instance per namespace and name, found by a lookup and registered on first
 * creation, and writes it to an XmlWriter as an element with no content.
 */
using System.Xml;

namespace psmwo
{
	class EmptyElementType : tahkh
	{
		public static EmptyElementType GetOrCreate(string name, string ns)
		{
			// For ns "urn:a" and name "b" the key is "urn:a/b".
			EmptyElementType element = lfgrd.eckhf<EmptyElementType>(ns + "/" + name);
			EmptyElementType result;
			if (element == null)
			{
				element = new EmptyElementType(name, ns);
				lfgrd.hgvpk(element);
			}
			result = element;
			return result;
		}
		public EmptyElementType(string name, string ns) : base(name, ns)
		{
		}
		public void WriteEmpty(XmlWriter writer, dyjte context)
		{
			if (kthil != null)
			{
				// When kthil is null, neither tag is written, so nothing is output.
				writer.WriteStartElement(qkwlo.pwiss(fbthq), kthil, fbthq);
			}
			if (kthil != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
