/*
 * Builds StartDateProperty objects keyed by name and tag, and writes the value as a StartDate
 * element, optionally inside a wrapper element.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using sihpa;
using xmiht;

namespace sihpa;

internal class StartDateProperty : eqyxi
{
	public static StartDateProperty GetOrCreate(string xmlTag, string name)
	{
		// The key joins name and tag with a slash, so "Item" and "Start" give "Item/Start".
		StartDateProperty obj = fntwl.ixnks<StartDateProperty>(name + "/" + xmlTag);
		if (obj == null)
		{
			obj = new StartDateProperty(xmlTag, name);
			fntwl.aqnmg(obj);
		}
		return obj;
	}

	public StartDateProperty(string xmlTag, string name)
		: base(xmlTag, name)
	{
	}

	public void WriteXml(XmlWriter wr, rkwqt ews)
	{
		// The start here and the end below both test coivz, so the wrapper element is always
		// closed.
		if (coivz != null)
		{
			wr.WriteStartElement(xgugs.wcstj(nkopq), coivz, nkopq);
		}
		szdcn.kassc(wr, ews.utfxu, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", zehlz.udplt);
		if (coivz != null)
		{
			wr.WriteEndElement();
		}
	}
}
