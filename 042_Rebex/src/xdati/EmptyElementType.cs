/*
 * Fetches or creates element types by namespace and name through tgfxx, and writes each one as an
 * element with no content.
 */
namespace xdati
{
internal class EmptyElementType : ldoge
{
	public static EmptyElementType GetOrCreate(string name, string ns)
	{
		// The key joins namespace and name, so ns "urn:x" and name "a" give "urn:x/a".
		EmptyElementType type = tgfxx.hdzld<EmptyElementType>(ns + "/" + name);
		if (type == null)
		{
			type = new EmptyElementType(name, ns);
			tgfxx.jcoza(type);
		}
		return type;
	}

	public EmptyElementType(string name, string ns) :
		base(name, ns) { }

	public void Write(System.Xml.XmlWriter writer, wymdq context)
	{
		if (psvfi != null)
		{
			writer.WriteStartElement(cgolf.gewhe(bnije), psvfi, bnije);
		}
		// This repeats the earlier check, so start and end are written together or not at all.
		if (psvfi != null)
		{
			writer.WriteEndElement();
		}
	}
}

}
