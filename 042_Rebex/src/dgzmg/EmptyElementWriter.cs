/*
 * Writes one element with no content, named by the inherited nechu field, and reuses a writer per
 * namespace and version through vkteg.
 */
using System.Xml;

namespace dgzmg;

internal class EmptyElementWriter : bhfpd
{
	public static EmptyElementWriter GetInstance(string exchangeVersion, string nsMessages)
	{
		// The key joins namespace, slash and version: "m" and "v1" give "m/v1".
		EmptyElementWriter writer = vkteg.djsig<EmptyElementWriter>(nsMessages + "/" + exchangeVersion);
		if (writer == null)
		{
			writer = new EmptyElementWriter(exchangeVersion, nsMessages);
			vkteg.sptxd(writer);
		}
		return writer;
	}

	public EmptyElementWriter(string exchangeVersion, string nsMessages)
		: base(exchangeVersion, nsMessages)
	{
	}

	public void WriteElement(XmlWriter xw, ylmmd ctx)
	{
		// A null nechu writes nothing; otherwise the start and end tags are written back to back,
		// leaving the element empty.
		if (nechu != null)
		{
			xw.WriteStartElement(rgybc.riyet(deuaw), nechu, deuaw);
		}
		if (nechu != null)
		{
			xw.WriteEndElement();
		}
	}
}
