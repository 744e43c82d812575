/*
 * Supplies element types that each write one empty XML element, reusing a registered instance per
 * namespace and name.
 */
namespace pghaz
{
	using System.Xml;
	using Rebex.Mail;

	internal class EmptyElementType : revbh
	{
		public static EmptyElementType Get(string name, string ns)
		{
			// The key joins ns and name with a slash, so "urn:x" and "item" give "urn:x/item".
			EmptyElementType type = eqcxy.chjjr<EmptyElementType>(ns + "/" + name);
			if (type == null)
			{
				type = new EmptyElementType(name, ns);
				eqcxy.mylhb(type);
			}
			return type;
		}
		public EmptyElementType(string name, string ns) : base(name, ns){
		}
		public void Write(XmlWriter writer, iqrqh context)
		{
			// Writes nothing when qdfsi is null; otherwise it closes the start tag at once, giving
			// an empty element.
			if (qdfsi != null) { writer.WriteStartElement(dfvjb.rtdul(ejesk), qdfsi, ejesk); }
			if (qdfsi != null) { writer.WriteEndElement(); }
		}
	}
}
