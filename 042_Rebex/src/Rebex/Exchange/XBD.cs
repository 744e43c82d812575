/*
 * Writes a GEP as XML. UCD writes the base fields and DeleteType is always written from FC.
 * SendMeetingCancellations, AffectedTaskOccurrences and SuppressReadReceipts follow, each when its
 * flag is set, then an optional ItemIds list. Each ItemIds entry is written as OccurrenceItemId,
 * ItemId, RecurringMasterItemId or RecurringMasterItemIdRanges, according to whether its exact
 * type is NND, END, QND or OND.
 */
#pragma warning disable 1591

namespace Rebex.Exchange
{
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

internal class XBD : VTY<GEP>
{
	
	UCD baseSerializer;
	
	IMY occurrenceItemIdSerializer;
	
	HMY itemIdSerializer;
	
	CMY recurringMasterItemIdSerializer;
	
	BMY recurringMasterItemIdRangesSerializer;
	
	public XBD(string elementName, string xmlNamespace) : 
			base(elementName, xmlNamespace)
	{
		baseSerializer = UCD.YT(null, xmlNamespace);
	}
	
	public static XBD YT(string elementName, string xmlNamespace)
	{
		XBD serializer;
		serializer = CW.I<XBD>(xmlNamespace + "/" + elementName);
		if ((serializer == null))
		{
			serializer = new XBD(elementName, xmlNamespace);
			CW.W(serializer);
		}
		return serializer;
	}
	
	public override void ZT(System.Xml.XmlWriter writer, GEP value)
	{
		if ((this.ElementName != null))
		{
			writer.WriteStartElement(RTY.Q(this.XmlNamespace), this.ElementName, this.XmlNamespace);
		}
		baseSerializer.ZT(writer, value);
		// DeleteType has no guard flag, so it appears before the optional settings even when all
		// of them are off.
		ValueWriter.D(writer, value.FC, "DeleteType", "http://schemas.microsoft.com/exchange/services/2006/messages", STY.D);
		// KC gates JC, IC gates HC and WC gates OD. A cleared flag omits the element whatever the
		// value holds.
		if (value.KC)
		{
			ValueWriter.D(writer, value.JC, "SendMeetingCancellations", "http://schemas.microsoft.com/exchange/services/2006/messages", STY.D);
		}
		if (value.IC)
		{
			ValueWriter.D(writer, value.HC, "AffectedTaskOccurrences", "http://schemas.microsoft.com/exchange/services/2006/messages", STY.D);
		}
		if (value.WC)
		{
			ValueWriter.D(writer, value.OD, "SuppressReadReceipts", "http://schemas.microsoft.com/exchange/services/2006/messages", STY.D);
		}
		if ((value.YD != null))
		{
			writer.WriteStartElement("m", "ItemIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
			
			foreach (AND itemId in value.YD)
			{
				// Exact type matching makes the branches exclusive, so at most one element is
				// written per entry and other AND types, including subclasses, are skipped. A null
				// entry throws at GetType().
				if ((itemId.GetType() == typeof(NND)))
				{
					occurrenceItemIdSerializer = IMY.YT("OccurrenceItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
					occurrenceItemIdSerializer.ZT(writer, ((NND)(itemId)));
				}
				if ((itemId.GetType() == typeof(END)))
				{
					itemIdSerializer = HMY.YT("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
					itemIdSerializer.ZT(writer, ((END)(itemId)));
				}
				if ((itemId.GetType() == typeof(QND)))
				{
					recurringMasterItemIdSerializer = CMY.YT("RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
					recurringMasterItemIdSerializer.ZT(writer, ((QND)(itemId)));
				}
				if ((itemId.GetType() == typeof(OND)))
				{
					recurringMasterItemIdRangesSerializer = BMY.YT("RecurringMasterItemIdRanges", "http://schemas.microsoft.com/exchange/services/2006/types");
					recurringMasterItemIdRangesSerializer.ZT(writer, ((OND)(itemId)));
				}
			}
			writer.WriteEndElement();
		}
		if ((this.ElementName != null))
		{
			writer.WriteEndElement();
		}
	}
}

}
