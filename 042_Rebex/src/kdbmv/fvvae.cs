/*
 * Reads a bqvkg from XML: a Key element or attribute is passed through xocmh.silde into wszpt, and
 * text nodes fill apull; other names are ignored.
 */
using System;
using System.Xml;
namespace kdbmv{
internal class fvvae:wmkpm<bqvkg>{
public
static
fvvae nebeu(string elementName)
{
	fvvae reader=kyvmi.pzgoh<fvvae>(elementName);
	if(reader==null)
	{
		reader=new fvvae(elementName);
		kyvmi.dzxae(reader);
	}
	return reader;
}
public fvvae(string elementName):base(elementName)
{
}
public	override	void acrsd(XmlReader reader, bqvkg item)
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
				item.wszpt=xocmh.silde(key);
			}
		}
		if(reader.NodeType==XmlNodeType.Text)
		{
			// Each text node overwrites apull, so only the last one in the walk remains.
			item.apull=reader.Value;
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
