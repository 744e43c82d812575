/*
 * Writes an HEP as XML. UCD writes the base fields, then an optional ArchiveSourceFolderId from YC
 * and an optional ItemIds list, all inside the element opened when an element name is set. Each
 * ItemIds entry becomes ItemId, OccurrenceItemId, RecurringMasterItemId or
 * RecurringMasterItemIdRanges, depending on whether its exact type is END, NND, QND or OND.
 */
#pragma warning disable 1591

namespace Rebex.Exchange
{
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

internal class ZBD : VTY<HEP>
{
	
	UCD baseSerializer;
	
	UOY targetFolderIdSerializer;
	
	HMY itemIdSerializer;
	
	IMY occurrenceItemIdSerializer;
	
	CMY recurringMasterItemIdSerializer;
	
	BMY recurringMasterItemIdRangesSerializer;
	
	public ZBD(string elementName, string xmlNamespace) : 
			base(elementName, xmlNamespace)
	{
		baseSerializer = UCD.YT(null, xmlNamespace);
	}
	
	public static ZBD YT(string elementName, string xmlNamespace)
	{
		ZBD serializer;
		serializer = CW.I<ZBD>(xmlNamespace + "/" + elementName);
		if ((serializer == null))
		{
			serializer = new ZBD(elementName, xmlNamespace);
			CW.W(serializer);
		}
		return serializer;
	}
	
	public override void ZT(System.Xml.XmlWriter writer, HEP value)
	{
		if ((this.ElementName != null))
		{
			writer.WriteStartElement(RTY.Q(this.XmlNamespace), this.ElementName, this.XmlNamespace);
		}
		baseSerializer.ZT(writer, value);
		if ((value.YC != null))
		{
			// YC is written through UOY under the ArchiveSourceFolderId name, and a null YC omits
			// it.
			targetFolderIdSerializer = UOY.YT("ArchiveSourceFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
			targetFolderIdSerializer.ZT(writer, value.YC);
		}
		if ((value.YD != null))
		{
			// The wrapper uses the fixed prefix "m" and is written for any non-null YD, even an
			// empty one.
			writer.WriteStartElement("m", "ItemIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
			
			foreach (AND itemId in value.YD)
			{
				// Exact type checks keep the branches exclusive. An entry of any other AND type
				// writes nothing, and a null entry throws at GetType().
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
		// Closing only when an element name is set keeps this end call paired with the start
		// written at the top.
		if ((this.ElementName != null))
		{
			writer.WriteEndElement();
		}
	}
}

}
