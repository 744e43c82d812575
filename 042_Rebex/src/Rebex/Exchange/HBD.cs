/*
 * Writes a CYVEVIA as XML. UCD writes the base fields, then an optional ItemShape and an optional
 * ItemIds list follow, all inside the element opened when an element name is set. Each entry of YD
 * becomes an OccurrenceItemId, RecurringMasterItemId, RecurringMasterItemIdRanges or ItemId
 * element, depending on whether its exact type is NND, QND, OND or END.
 */
#pragma warning disable 1591

namespace Rebex.Exchange
{
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

internal class HBD : VTY<CYVEVIA>
{
	
	UCD baseSerializer;
	
	WCD itemShapeSerializer;
	
	IMY occurrenceItemIdSerializer;
	
	CMY recurringMasterItemIdSerializer;
	
	BMY recurringMasterItemIdRangesSerializer;
	
	HMY itemIdSerializer;
	
	public HBD(string elementName, string xmlNamespace) : 
			base(elementName, xmlNamespace)
	{
		baseSerializer = UCD.YT(null, xmlNamespace);
	}
	
	public static HBD YT(string elementName, string xmlNamespace)
	{
		HBD serializer;
		serializer = CW.I<HBD>(xmlNamespace + "/" + elementName);
		if ((serializer == null))
		{
			serializer = new HBD(elementName, xmlNamespace);
			CW.W(serializer);
		}
		return serializer;
	}
	
	public override void ZT(System.Xml.XmlWriter writer, CYVEVIA value)
	{
		if ((this.ElementName != null))
		{
			writer.WriteStartElement(RTY.Q(this.XmlNamespace), this.ElementName, this.XmlNamespace);
		}
		baseSerializer.ZT(writer, value);
		if ((value.BD != null))
		{
			itemShapeSerializer = WCD.YT("ItemShape", "http://schemas.microsoft.com/exchange/services/2006/messages");
			itemShapeSerializer.ZT(writer, value.BD);
		}
		// A non-null but empty YD still produces an empty ItemIds wrapper, while a null YD omits
		// it.
		if ((value.YD != null))
		{
			writer.WriteStartElement("m", "ItemIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
			
			foreach (AND itemId in value.YD)
			{
				// With exact type tests, an entry of any other AND type, including a subclass of
				// the four, is skipped. A null entry throws at GetType().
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
				if ((itemId.GetType() == typeof(END)))
				{
					itemIdSerializer = HMY.YT("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
					itemIdSerializer.ZT(writer, ((END)(itemId)));
				}
			}
			writer.WriteEndElement();
		}
		// The element is closed only when ZT opened one, which keeps the start and end calls
		// paired.
		if ((this.ElementName != null))
		{
			writer.WriteEndElement();
		}
	}
}

}
