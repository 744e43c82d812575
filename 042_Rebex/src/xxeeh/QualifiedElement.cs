/*
 * Finds or creates a QualifiedElement by namespace and name, and writes it as an empty element.
 */
namespace xxeeh;

internal class QualifiedElement : zwemy
{
	public static QualifiedElement GetOrCreate(string name, string xmlNamespace)
	{
		// The lookup key joins namespace and name with a slash, so "urn:a" and "b" give "urn:a/b".
		QualifiedElement cached=zisuh.wrqqn<QualifiedElement>(xmlNamespace+"/"+name);
		QualifiedElement result;
		if (cached==null)
		{
			result=new QualifiedElement(name, xmlNamespace);
			zisuh.gbcdu(result);
		}
		else
		{
			result=cached;
		}
		return result;
	}

	public QualifiedElement(string elementName, string xmlNamespace):base(elementName, xmlNamespace)
	{
	}

	public void WriteEmpty(System.Xml.XmlWriter writer, vnurg context)
	{
		// With zimpc null nothing is written; otherwise the start and end tags form an empty
		// element.
		if (zimpc!=null)
		{
			writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
		}
		if (zimpc!=null)
		{
			writer.WriteEndElement();
		}
	}
}
