/*
 * Fills an amowc address from XML: Street, City, State, CountryOrRegion and PostalCode copy the
 * text of a non-empty element, Key goes through xlbry.ghdcf into dmuyu, and other names and loose
 * text nodes are ignored.
 */
using System;
using System.Xml;
namespace kdbmv{
internal class wklrg:wmkpm<amowc>{
public
static
wklrg kpzqz(string elementName)
{
	wklrg reader=kyvmi.pzgoh<wklrg>(elementName);
	if(reader==null)
	{
		reader=new wklrg(elementName);
		kyvmi.dzxae(reader);
	}
	return reader;
}
public wklrg(string elementName):base(elementName)
{
}
public	override	void acrsd(XmlReader reader, amowc item)
{
	if(jxunj(reader))
	{
		yvdwq(reader);
	}
	do
	{
		if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute)
		{
			switch(reader.LocalName)
			{
			case "Street":
				// An empty element such as <Street/> has no text child, so the field keeps
				// whatever value it had.
				if(!reader.IsEmptyElement)
				{
					reader.Read();
					item.pqhfo=reader.Value;
				}
				break;
			case "City":
				if(!reader.IsEmptyElement)
				{
					reader.Read();
					item.azdax=reader.Value;
				}
				break;
			case "State":
				if(!reader.IsEmptyElement)
				{
					reader.Read();
					item.crxqn=reader.Value;
				}
				break;
			case "CountryOrRegion":
				if(!reader.IsEmptyElement)
				{
					reader.Read();
					item.jpyfv=reader.Value;
				}
				break;
			case "PostalCode":
				if(!reader.IsEmptyElement)
				{
					reader.Read();
					item.fkbyv=reader.Value;
				}
				break;
			case "Key":
				string key=reader.ReadContentAsString();
				item.dmuyu=xlbry.ghdcf(key);
				break;
			}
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
