/*
 * Reads meeting-message fields into a zjgqj: booleans, response type, UID and timestamps are
 * parsed from element text, AssociatedCalendarItemId is parsed by a czfdu reader on a subtree, and
 * every unmatched element or attribute is passed to the sibqm reader built in the constructor.
 * Readers for richer types call this one for names they do not handle, so a lookup can chain
 * through several readers.
 */
using System;
using System.Xml;
namespace kdbmv{
internal class xivpf:wmkpm<zjgqj>{
sibqm messageReader;
czfdu associatedItemIdReader;
public
static
xivpf ghunt(string elementName)
{
	xivpf reader=kyvmi.pzgoh<xivpf>(elementName);
	if(reader==null)
	{
		reader=new xivpf(elementName);
		kyvmi.dzxae(reader);
	}
	return reader;
}
public xivpf(string elementName):base(elementName)
{
	messageReader=sibqm.vhbna(null);
}
public	override	void acrsd(XmlReader reader, zjgqj item)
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
			case "AssociatedCalendarItemId":
				associatedItemIdReader=czfdu.aflis("AssociatedCalendarItemId");
				item.gxjal=associatedItemIdReader.weocm(reader.ReadSubtree());
				fwmup(reader,"AssociatedCalendarItemId");
				break;
			case "IsDelegated":
				if(!reader.IsEmptyElement)
				{
					reader.Read();
					// Convert.ToBoolean accepts only True or False in any case, plus surrounding
					// whitespace, so XML's 1 or 0 throws a FormatException here.
					item.lyine=System.Convert.ToBoolean(reader.Value);
					item.lttfl=true;
				}
				break;
			case "IsOutOfDate":
				if(!reader.IsEmptyElement)
				{
					reader.Read();
					item.eyods=System.Convert.ToBoolean(reader.Value);
					item.xlmqr=true;
				}
				break;
			case "HasBeenProcessed":
				if(!reader.IsEmptyElement)
				{
					reader.Read();
					item.cikpo=System.Convert.ToBoolean(reader.Value);
					item.uknrk=true;
				}
				break;
			case "ResponseType":
				if(!reader.IsEmptyElement)
				{
					reader.Read();
					// rebwb.kkyyh maps the text, and hhkih marks that ResponseType was present, as
					// the other flags do for their values.
					item.cjqsi=rebwb.kkyyh(reader.Value);
					item.hhkih=true;
				}
				break;
			case "UID":
				if(!reader.IsEmptyElement)
				{
					reader.Read();
					item.ofyoz=reader.Value;
				}
				break;
			case "RecurrenceId":
				if(!reader.IsEmptyElement)
				{
					reader.Read();
					item.qppud=System.Convert.ToDateTime(reader.Value);
					item.xsdqf=true;
				}
				break;
			case "DateTimeStamp":
				if(!reader.IsEmptyElement)
				{
					reader.Read();
					item.poobf=System.Convert.ToDateTime(reader.Value);
					item.hfowo=true;
				}
				break;
			case "IsOrganizer":
				if(!reader.IsEmptyElement)
				{
					reader.Read();
					item.wnoxs=System.Convert.ToBoolean(reader.Value);
					item.fguxx=true;
				}
				break;
			default:
				messageReader.acrsd(reader,item);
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
