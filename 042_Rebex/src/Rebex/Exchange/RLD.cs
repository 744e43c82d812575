/*
 * Writes a KEP as XML. UCD writes the base fields and SaveItemToFolder is always written from ZC,
 * followed by an optional ItemIds list and an optional SavedItemFolderId. Each ItemIds entry
 * becomes a RecurringMasterItemId, RecurringMasterItemIdRanges, ItemId or OccurrenceItemId
 * element, according to whether its exact type is QND, OND, END or NND.
 */
#pragma warning disable 1591

namespace Rebex.Exchange
{
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

internal class RLD : VTY<KEP>
{
	
	UCD baseSerializer;
	
	CMY recurringMasterItemIdSerializer;
	
	BMY recurringMasterItemIdRangesSerializer;
	
	HMY itemIdSerializer;
	
	IMY occurrenceItemIdSerializer;
	
	UOY targetFolderIdSerializer;
	
	public RLD(string elementName, string xmlNamespace) : 
			base(elementName, xmlNamespace)
	{
		// The base serializer gets a null element name, so the base fields appear directly inside
		// this element.
		baseSerializer = UCD.YT(null, xmlNamespace);
	}
	
	public static RLD YT(string elementName, string xmlNamespace)
	{
		RLD serializer;
		serializer = CW.I<RLD>(xmlNamespace + "/" + elementName);
		if ((serializer == null))
		{
			serializer = new RLD(elementName, xmlNamespace);
			CW.W(serializer);
		}
		return serializer;
	}
	
	public override void ZT(System.Xml.XmlWriter writer, KEP value)
	{
		if ((this.ElementName != null))
		{
			writer.WriteStartElement(RTY.Q(this.XmlNamespace), this.ElementName, this.XmlNamespace);
		}
		baseSerializer.ZT(writer, value);
		// SaveItemToFolder comes before ItemIds and has no guard flag, so it is present even when
		// YD and RH are null.
		ValueWriter.D(writer, value.ZC, "SaveItemToFolder", "http://schemas.microsoft.com/exchange/services/2006/messages", STY.D);
		if ((value.YD != null))
		{
			writer.WriteStartElement("m", "ItemIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
			
			foreach (AND itemId in value.YD)
			{
				// Only exact type matches count, so the four tests are mutually exclusive and
				// their order does not change the output. Other AND types write nothing.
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
				if ((itemId.GetType() == typeof(END)))
				{
					itemIdSerializer = HMY.YT("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
					itemIdSerializer.ZT(writer, ((END)(itemId)));
				}
				if ((itemId.GetType() == typeof(NND)))
				{
					occurrenceItemIdSerializer = IMY.YT("OccurrenceItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
					occurrenceItemIdSerializer.ZT(writer, ((NND)(itemId)));
				}
			}
			writer.WriteEndElement();
		}
		// A null RH omits SavedItemFolderId. When present, it is written after the ItemIds wrapper
		// closes.
		if ((value.RH != null))
		{
			targetFolderIdSerializer = UOY.YT("SavedItemFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
			targetFolderIdSerializer.ZT(writer, value.RH);
		}
		if ((this.ElementName != null))
		{
			writer.WriteEndElement();
		}
	}
}

}
