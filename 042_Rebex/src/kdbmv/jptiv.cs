/*
 * Reads an rrwqk from XML, turning a Key element or attribute into epqgl via qdqmn.veyvv and
 * copying text nodes into ckhkw.
 */
using System;
using System.Xml;
namespace kdbmv{
internal class jptiv:wmkpm<rrwqk>{
public
static
jptiv vxqtu(string elementName)
{
	// pzgoh is asked first; a new reader is built and passed to dzxae only when it returns null.
	jptiv reader=kyvmi.pzgoh<jptiv>(elementName);
	if(reader==null)
	{
		reader=new jptiv(elementName);
		kyvmi.dzxae(reader);
	}
	return reader;
}
public jptiv(string elementName):base(elementName)
{
}
public	override	void acrsd(XmlReader reader, rrwqk item)
{
	if(jxunj(reader))
	{
		yvdwq(reader);
	}
	do
	{
		if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute)
		{
			if(reader.LocalName=="Key")
			{
				string key=reader.ReadContentAsString();
				item.epqgl=qdqmn.veyvv(key);
			}
		}
		if(reader.NodeType==XmlNodeType.Text)
		{
			item.ckhkw=reader.Value;
		}
		if(yqwke)
		{
			yvdwq(reader);
		}
	}
	while(mnarx(reader));
}
}
}
