/*
 * Reads a yecci from XML: date, location, type and proposed-time elements are parsed inline,
 * Recurrence and EnhancedLocation subtrees go to readers fetched per occurrence, and any other
 * element or attribute falls through to the xivpf reader set in the constructor.
 */
using System;
using System.Xml;
namespace kdbmv{
internal class uctcd:wmkpm<yecci>{
xivpf meetingMessageReader;
ywots recurrenceReader;
czidk enhancedLocationReader;
public
static
uctcd kjevu(string elementName)
{
	uctcd reader=kyvmi.pzgoh<uctcd>(elementName);
	if(reader==null)
	{
		reader=new uctcd(elementName);
		kyvmi.dzxae(reader);
	}
	return reader;
}
public uctcd(string elementName):base(elementName)
{
	meetingMessageReader=xivpf.ghunt(null);
}
public	override	void acrsd(XmlReader reader, yecci item)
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
					item.hrorg=System.Convert.ToDateTime(reader.Value);
					item.pmfbf=true;
				}
				break;
			case "End":
				if(!reader.IsEmptyElement)
				{
					reader.Read();
					item.cmmuz=System.Convert.ToDateTime(reader.Value);
					item.gxjoo=true;
				}
				break;
			case "Location":
				if(!reader.IsEmptyElement)
				{
					reader.Read();
					item.oaxlw=reader.Value;
				}
				break;
			case "Recurrence":
				// recurrenceReader is replaced on each Recurrence element, and the constructor
				// never sets it. After weocm consumes the subtree, fwmup is called with the same
				// name before the loop continues.
				recurrenceReader=ywots.temyi("Recurrence");
				item.zahrz=recurrenceReader.weocm(reader.ReadSubtree());
				fwmup(reader,"Recurrence");
				break;
			case "CalendarItemType":
				if(!reader.IsEmptyElement)
				{
					reader.Read();
					item.phuuu=reader.Value;
				}
				break;
			case "ProposedStart":
				if(!reader.IsEmptyElement)
				{
					reader.Read();
					// RoundtripKind keeps the offset's meaning: a value ending in Z yields Kind
					// Utc with the clock time unchanged, whereas the Convert.ToDateTime used for
					// Start gives local time.
					item.oicek=XmlConvert.ToDateTime(
						reader.Value, XmlDateTimeSerializationMode.RoundtripKind);
					item.nhure=true;
				}
				break;
			case "ProposedEnd":
				if(!reader.IsEmptyElement)
				{
					reader.Read();
					item.mxzgx=XmlConvert.ToDateTime(
						reader.Value, XmlDateTimeSerializationMode.RoundtripKind);
					item.zygrt=true;
				}
				break;
			case "EnhancedLocation":
				enhancedLocationReader=czidk.czrzl("EnhancedLocation");
				item.sbkww=enhancedLocationReader.weocm(reader.ReadSubtree());
				fwmup(reader,"EnhancedLocation");
				break;
			default:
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
