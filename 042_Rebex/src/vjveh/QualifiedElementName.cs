/*
 * Element names are looked up or registered by namespace and local name, and can be written as
 * empty XML elements.
 */
namespace vjveh
{
internal class QualifiedElementName : ifhrs
{
	public QualifiedElementName(string name, string namespaceUri)
		: base(name, namespaceUri)
	{
	}

	public static QualifiedElementName GetOrCreate(string name, string namespaceUri)
	{
		// Lookup key example: namespace "urn:a" and name "b" give "urn:a/b"; on null, a new name
		// is created and registered.
		QualifiedElementName elementName = wlgps.hlbvw<QualifiedElementName>(namespaceUri + "/" + name);
		QualifiedElementName result;
		if (elementName != null)
		{
			result = elementName;
		}
		else
		{
			QualifiedElementName value = new QualifiedElementName(name, namespaceUri);
			wlgps.mmgoq(value);
			result = value;
		}
		return result;
	}

	public void WriteEmptyElement(System.Xml.XmlWriter writer, uhssi context)
	{
		// When vbxzq is null, both start and end are skipped, so nothing is written.
		if (vbxzq != null)
		{
			writer.WriteStartElement(scopt.vkhjc(gfbnp), vbxzq, gfbnp);
		}
		if (vbxzq != null)
		{
			writer.WriteEndElement();
		}
	}
}
}
