/*
 * Supplies shared qualified element names and writes each as an empty XML element.
 */
using System.Xml;
namespace ojexk
{
internal class QualifiedElementName : ejeuo
{
	public static QualifiedElementName GetOrCreate(string localName, string namespaceUri)
	{
		// The lookup key joins namespace and local name, so "urn:x" and "a" give "urn:x/a".
		QualifiedElementName name = mluwk.sivpe<QualifiedElementName>(namespaceUri + "/" + localName);
		if (name == null)
		{
			name = new QualifiedElementName(localName, namespaceUri);
			mluwk.ipeum(name);
		}
		return name;
	}
	public QualifiedElementName(string localName, string namespaceUri): base(localName, namespaceUri)
	{
	}
	public void WriteElement(XmlWriter writer, chqni context)
	{
		// Start and end are both skipped when mfkyg is null, so nothing is written.
		if (mfkyg != null)
		{
			writer.WriteStartElement(aqygr.bisub(ycsbe), mfkyg, ycsbe);
		}
		if (mfkyg != null)
		{
			writer.WriteEndElement();
		}
	}
}
}
