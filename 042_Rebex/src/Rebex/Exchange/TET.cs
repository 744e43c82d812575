/*
 * Writes a QJW value. After the optional element of its own and the UZE base content, it writes
 * DeleteType, which is always written. Then come SendMeetingCancellations, AffectedTaskOccurrences
 * and SuppressReadReceipts, each only when its bool flag is set. Last is an ItemIds list whose
 * entries are routed by exact runtime type to one of four id writers. The write order fixes the
 * child order, so the flagged settings always come before ItemIds.
 */
namespace Rebex.Exchange
{
    using System;
    using System.Xml;

    /// <summary>
    /// Represents 'DeleteItemType' complex type.
	/// </summary>
	internal class TET : UTE<QJW>
    {
		private UZE baseWriter;
		private CWE occurrenceItemIdWriter;
		private LWE itemIdWriter;
		private GWE recurringMasterItemIdWriter;
		private MWE recurringMasterItemIdRangesWriter;

		public TET(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseWriter = Rebex.Exchange.UZE.YB(null, xmlNamespace);
		}

		public static TET YB(string elementName, string xmlNamespace)
		{
			TET instance = HO.Q<TET>(xmlNamespace + "/" + elementName);
			if(instance == null)
			{
				instance = new TET(elementName, xmlNamespace);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, QJW value)
		{
			// write start tag
			if(this.ElementName != null)
			{
				writer.WriteStartElement(Rebex.Exchange.OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
			baseWriter.JB(writer, value);
			// DeleteType has no guard, so it is always written and always comes first after the
			// base content.
			ValueWriter.J(writer, (System.Enum)value.CG, "DeleteType", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.J);
			if (value.HG)
			{
				// HG gates SendMeetingCancellations, so QG is ignored when HG is false.
				ValueWriter.J(writer, (System.Enum)value.QG, "SendMeetingCancellations", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.J);
			}
			if (value.MG)
			{
				// MG gates AffectedTaskOccurrences, which is written from FG.
				ValueWriter.J(writer, (System.Enum)value.FG, "AffectedTaskOccurrences", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.J);
			}
			if (value.BG)
			{
				// BG gates SuppressReadReceipts, and WT is passed without the enum cast used for
				// the settings above.
				ValueWriter.J(writer, value.WT, "SuppressReadReceipts", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.J);
			}
			if(value.LE != null)
			{
    				// A null LE leaves out ItemIds, while an empty LE writes an empty ItemIds
    				// element.
    				writer.WriteStartElement("m", "ItemIds", "http://schemas.microsoft.com/exchange/services/2006/messages");{
				foreach (MLT item in value.LE)
				{
					// The exact-type checks exclude each other. An entry of a derived or unrelated
					// type writes nothing, and a null entry throws NullReferenceException on
					// GetType.
					if(item.GetType() == typeof(RLT)) {
						occurrenceItemIdWriter = CWE.YB("OccurrenceItemId", "http://schemas.microsoft.com/exchange/services/2006/types"); 
					    occurrenceItemIdWriter.JB(writer, (RLT)item);
					}
					if(item.GetType() == typeof(BLT)) {
						itemIdWriter = LWE.YB("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types"); 
					    itemIdWriter.JB(writer, (BLT)item);
					}
					if(item.GetType() == typeof(SLT)) {
						recurringMasterItemIdWriter = GWE.YB("RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types"); 
					    recurringMasterItemIdWriter.JB(writer, (SLT)item);
					}
					if(item.GetType() == typeof(ILT)) {
						recurringMasterItemIdRangesWriter = MWE.YB("RecurringMasterItemIdRanges", "http://schemas.microsoft.com/exchange/services/2006/types"); 
					    recurringMasterItemIdRangesWriter.JB(writer, (ILT)item);
					}
				}
				}
				writer.WriteEndElement(); // ItemIds				
			}	
			// write end tag
			if(this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}

	}
}
