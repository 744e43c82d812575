/*
 * Reads a bkozm from XML, handling Start, End, Location, Recurrence, CalendarItemType and
 * EnhancedLocation itself and sending every other element or attribute to the xivpf reader built
 * in the constructor. Nested Recurrence and EnhancedLocation elements go to their own readers on a
 * subtree, after which fwmup is called with the element name.
 */
using System;
using System.Xml;
namespace kdbmv{
internal class qtidj:wmkpm<bkozm>{
xivpf meetingMessageReader;
ywots recurrenceReader;
czidk enhancedLocationReader;
public
static
qtidj mntqn(string elementName)
{
	qtidj reader=kyvmi.pzgoh<qtidj>(elementName);
	if(reader==null)
	{
		reader=new qtidj(elementName);
		kyvmi.dzxae(reader);
	}
	return reader;
}
public qtidj(string elementName):base(elementName)
{
	meetingMessageReader=xivpf.ghunt(null);
}
public	override	void acrsd(XmlReader reader, bkozm item)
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
			case "Start":
				if(!reader.IsEmptyElement)
				{
					reader.Read();
					// Convert.ToDateTime parses with the current culture, and a value with Z or an
					// offset comes back as local time. An empty element leaves zskyd and iejsp
					// untouched.
					item.zskyd=System.Convert.ToDateTime(reader.Value);
					item.iejsp=true;
				}
				break;
			case "End":
				if(!reader.IsEmptyElement)
				{
					reader.Read();
					item.sozvk=System.Convert.ToDateTime(reader.Value);
					item.quibn=true;
				}
				break;
			case "Location":
				if(!reader.IsEmptyElement)
				{
					reader.Read();
					item.cmzdj=reader.Value;
				}
				break;
			case "Recurrence":
				recurrenceReader=ywots.temyi("Recurrence");
				item.joblz=recurrenceReader.weocm(reader.ReadSubtree());
				fwmup(reader,"Recurrence");
				break;
			case "CalendarItemType":
				if(!reader.IsEmptyElement)
				{
					reader.Read();
					item.rttol=reader.Value;
				}
				break;
			case "EnhancedLocation":
				enhancedLocationReader=czidk.czrzl("EnhancedLocation");
				item.ivdis=enhancedLocationReader.weocm(reader.ReadSubtree());
				fwmup(reader,"EnhancedLocation");
				break;
			default:
				// Passing item to xivpf.acrsd compiles because bkozm converts to zjgqj.
				meetingMessageReader.acrsd(reader,item);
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
