/*
 * Looks up or creates shared element-name instances by namespace and name, and writes them as
 * empty XML elements.
 */
#region Using directives

using System.Runtime.CompilerServices;
using System.Xml;

#endregion

namespace kpnfc;

internal class XmlElementName : ffygy
{
	public static XmlElementName GetOrCreate(string name, string ns)
	{
		// The lookup key joins namespace and name with a slash, so namespace "urn:a" and name "b"
		// give "urn:a/b".
		XmlElementName elementName = xiilb.ekxey<XmlElementName>(ns + "/" + name);
		if (elementName == null)
		{
			elementName = new XmlElementName(name, ns);
			// Registers the new instance so later lookups with the same key find it.
			xiilb.vvhyu(elementName);
		}
		return elementName;
	}

	public XmlElementName(string name, string ns)
		: base(name, ns)
	{
	}

	public void WriteEmptyElement(XmlWriter writer, inkhq context)
	{
		if (jrllx != null)
		{
			// The prefix is derived from the namespace through ozdji.rgbte, and nothing is written
			// when jrllx is null.
			writer.WriteStartElement(ozdji.rgbte(fziec), jrllx, fziec);
		}
		if (jrllx != null)
		{
			// Ending right after starting, with no content, leaves the element empty.
			writer.WriteEndElement();
		}
	}
}
