/*
 * Fills an sttcn from XML nodes, matching element or attribute names Key, Name, RoutingType and
 * MailboxType and ignoring other names. yxxyg supplies the reader for an element name, and acrsd
 * loops at least once, continuing while mnarx returns true.
 */
using System;
using System.Xml;
namespace kdbmv{
internal class fgtox:wmkpm<sttcn>{
public
static
fgtox yxxyg(string elementName)
{
	fgtox reader=kyvmi.pzgoh<fgtox>(elementName);
	if(reader==null)
	{
		reader=new fgtox(elementName);
		kyvmi.dzxae(reader);
	}
	return reader;
}
public fgtox(string elementName):base(elementName)
{
}
public	override	void acrsd(XmlReader reader, sttcn item)
{
	if(jxunj(reader))
	{
		yvdwq(reader);
	}
	do
	{
		if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute)
		{
			string name=reader.LocalName;
			if(name=="Key")
			{
				string key=reader.ReadContentAsString();
				item.cjtdx=surnj.wrlug(key);
			}
			else if(name=="Name")
			{
				item.ktmdt=reader.ReadContentAsString();
			}
			else if(name=="RoutingType")
			{
				item.mbcxr=reader.ReadContentAsString();
			}
			else if(name=="MailboxType")
			{
				string mailboxType=reader.ReadContentAsString();
				// Only MailboxType sets a flag beside its value, so jdddl tells whether it
				// appeared.
				item.rrhpe=imbzb.imygw(mailboxType);
				item.jdddl=true;
			}
		}
		if(reader.NodeType==XmlNodeType.Text)
		{
			item.toqjt=reader.Value;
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
