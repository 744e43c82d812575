/*
 * Shares one instance per name pair and writes it as an element with no content.
 */
using System.Xml;

namespace normerel;

internal class EmptyElementName : jefez
{
	public EmptyElementName(string namespaceName, string localName)
		: base(namespaceName, localName)
	{
	}

	public static EmptyElementName GetOrCreate(string namespaceName, string localName)
	{
		// The key joins local name, slash and namespace; a miss creates and registers an instance.
		EmptyElementName name = uluje.rvtto<EmptyElementName>(localName + "/" + namespaceName);
		if (name == null)
		{
			name = new EmptyElementName(namespaceName, localName);
			uluje.kytyd(name);
		}
		return name;
	}

	public void WriteTo(XmlWriter writer, oszkj context)
	{
		// The same null test guards both tags, so they stay paired.
		if (ljved != null)
		{
			writer.WriteStartElement(ktcpa.dyktl(ngpmx), ljved, ngpmx);
		}
		if (ljved != null)
		{
			writer.WriteEndElement();
		}
	}
}
