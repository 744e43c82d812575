/*
 * Writes a CEP as XML. UCD writes the base fields, then an optional ToFolderId, an optional
 * ItemIds list and, when XC is set, ReturnNewItemIds from PC. DBD and PBD build this with a null
 * element name, so for them this output lands inside their own element.
 */
#pragma warning disable 1591

namespace Rebex.Exchange
{
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

internal class YBD : VTY<CEP>
{
	
	UCD baseSerializer;
	
	UOY targetFolderIdSerializer;
	
	IMY occurrenceItemIdSerializer;
	
	CMY recurringMasterItemIdSerializer;
	
	HMY itemIdSerializer;
	
	BMY recurringMasterItemIdRangesSerializer;
	
	public YBD(string elementName, string xmlNamespace) : 
			base(elementName, xmlNamespace)
	{
		baseSerializer = UCD.YT(null, xmlNamespace);
	}
	
	public static YBD YT(string elementName, string xmlNamespace)
	{
		YBD serializer;
		serializer = CW.I<YBD>(xmlNamespace + "/" + elementName);
		if ((serializer == null))
		{
			serializer = new YBD(elementName, xmlNamespace);
			CW.W(serializer);
		}
		return serializer;
	}
	
	public override void ZT(System.Xml.XmlWriter writer, CEP value)
	{
		// When the element name is null, as in the instances DBD and PBD build, no element is
		// opened here and none is closed at the end.
		if ((this.ElementName != null))
		{
			writer.WriteStartElement(RTY.Q(this.XmlNamespace), this.ElementName, this.XmlNamespace);
		}
		baseSerializer.ZT(writer, value);
		if ((value.DC != null))
		{
			// DC is written as a ToFolderId element in the messages namespace, placed before
			// ItemIds.
			targetFolderIdSerializer = UOY.YT("ToFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
			targetFolderIdSerializer.ZT(writer, value.DC);
		}
		if ((value.YD != null))
		{
			writer.WriteStartElement("m", "ItemIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
			
			foreach (AND itemId in value.YD)
			{
				// Each entry matches at most one exact type: NND gives OccurrenceItemId, QND gives
				// RecurringMasterItemId, END gives ItemId and OND gives
				// RecurringMasterItemIdRanges. Any other type, including a subclass, is skipped.
				if ((itemId.GetType() == typeof(NND)))
				{
					occurrenceItemIdSerializer = IMY.YT("OccurrenceItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
					occurrenceItemIdSerializer.ZT(writer, ((NND)(itemId)));
				}
				if ((itemId.GetType() == typeof(QND)))
				{
					recurringMasterItemIdSerializer = CMY.YT("RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
					recurringMasterItemIdSerializer.ZT(writer, ((QND)(itemId)));
				}
				if ((itemId.GetType() == typeof(END)))
				{
					itemIdSerializer = HMY.YT("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
					itemIdSerializer.ZT(writer, ((END)(itemId)));
				}
				if ((itemId.GetType() == typeof(OND)))
				{
					recurringMasterItemIdRangesSerializer = BMY.YT("RecurringMasterItemIdRanges", "http://schemas.microsoft.com/exchange/services/2006/types");
					recurringMasterItemIdRangesSerializer.ZT(writer, ((OND)(itemId)));
				}
			}
			writer.WriteEndElement();
		}
		if (value.XC)
		{
			// ReturnNewItemIds is written with STY.Z, and only when XC is true.
			ValueWriter.D(writer, value.PC, "ReturnNewItemIds", "http://schemas.microsoft.com/exchange/services/2006/messages", STY.Z);
		}
		if ((this.ElementName != null))
		{
			writer.WriteEndElement();
		}
	}
}

}
