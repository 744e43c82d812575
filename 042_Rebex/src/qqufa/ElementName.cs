/*
 * Creates an element name when the lookup finds none, and writes it as an empty XML element.
 */
using System.Xml;
using xeizs;

namespace qqufa;

internal class ElementName : umwao
{
	public static ElementName GetOrCreate(string evnlr, string lsuob)
	{
		// The key is the second argument, a slash, then the first: "urn:a" and "b" give "urn:a/b".
		ElementName name = ejldd.cjsdh<ElementName>(lsuob + "/" + evnlr);
		if (name == null)
		{
			name = new ElementName(evnlr, lsuob);
			ejldd.bmhlu(name);
		}
		return name;
	}

	public ElementName(string innerXml, string uri)
		: base(innerXml, uri)
	{
	}

	public void Write(XmlWriter w, kbhcm context)
	{
		if (uujkm != null)
		{
			w.WriteStartElement(qgqra.lzgkc(jbift), uujkm, jbift);
		}
		// Same check as above, so an end tag follows only a start tag.
		if (uujkm != null)
		{
			w.WriteEndElement();
		}
	}
}
