/*
 * Writes an empty XML element, one shared instance per name and namespace, created and registered
 * on first request.
 */
using System.Xml;

namespace euyfk
{
	internal class EmptyElementType : cwyeb
	{
		public static EmptyElementType GetOrCreate(string name, string ns)
		{
			// Cache key joins namespace and name, e.g. "urn:x" and "item" give "urn:x/item".
			EmptyElementType element = kvgvh.ukhpu<EmptyElementType>(ns + "/" + name);
			if (element == null)
			{
				element = new EmptyElementType(name, ns);
				kvgvh.bjxty(element);
			}
			return element;
		}
		public EmptyElementType(string name, string ns) : base(name, ns) { }
		public void Write(XmlWriter writer, nwzxk context)
		{
			// Writes nothing when ukitg is null; otherwise an element with no content.
			if (ukitg != null)
				writer.WriteStartElement(ruksx.veqyu(qdpty), ukitg, qdpty);
			if (ukitg != null)
				writer.WriteEndElement();
		}
	}
}
