/*
 * Writes a BJW value. After the optional element of its own and the UZE base content, it writes
 * ItemShape when XE is not null. Then comes an ItemIds list whose entries are routed by exact
 * runtime type to the OccurrenceItemId, RecurringMasterItemId, RecurringMasterItemIdRanges or
 * ItemId writer. Entries come out in list order, and an entry of any other type writes nothing.
 */
namespace Rebex.Exchange
{
    using System.Xml;

    /// <summary>
    /// Represents 'GetItemType' complex type.
	/// </summary>
	internal class YET : UTE<BJW>
    {
		private UZE baseWriter;
		private HZE itemShapeWriter;
		private CWE occurrenceItemIdWriter;
		private GWE recurringMasterItemIdWriter;
		private MWE recurringMasterItemIdRangesWriter;
		private LWE itemIdWriter;

		public YET(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseWriter = Rebex.Exchange.UZE.YB(null, xmlNamespace);
		}

		public static YET YB(string elementName, string xmlNamespace)
		{
			YET instance = HO.Q<YET>(xmlNamespace + "/" + elementName);
			if(instance == null)
			{
				instance = new YET(elementName, xmlNamespace);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, BJW value)
		{
			// write start tag
			if(this.ElementName != null)
			{
				writer.WriteStartElement(Rebex.Exchange.OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
			baseWriter.JB(writer, value);
			if(value.XE != null)
			{
				// ItemShape goes through the HZE writer in the messages namespace and comes before
				// ItemIds.
				itemShapeWriter = HZE.YB("ItemShape", "http://schemas.microsoft.com/exchange/services/2006/messages");
				itemShapeWriter.JB(writer, value.XE);
			}
			if(value.LE != null)
			{
    				// A null LE leaves out ItemIds, while an empty LE writes an empty ItemIds
    				// element.
    				writer.WriteStartElement("m", "ItemIds", "http://schemas.microsoft.com/exchange/services/2006/messages");{
				foreach (MLT item in value.LE)
				{
					// These exact-type comparisons exclude each other, so an entry writes at most
					// one element, and a derived type matches none of them. A null entry throws
					// NullReferenceException on GetType.
					if(item.GetType() == typeof(RLT)) {
						occurrenceItemIdWriter = CWE.YB("OccurrenceItemId", "http://schemas.microsoft.com/exchange/services/2006/types"); 
					    occurrenceItemIdWriter.JB(writer, (RLT)item);
					}
					if(item.GetType() == typeof(SLT)) {
						recurringMasterItemIdWriter = GWE.YB("RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types"); 
					    recurringMasterItemIdWriter.JB(writer, (SLT)item);
					}
					if(item.GetType() == typeof(ILT)) {
						recurringMasterItemIdRangesWriter = MWE.YB("RecurringMasterItemIdRanges", "http://schemas.microsoft.com/exchange/services/2006/types"); 
					    recurringMasterItemIdRangesWriter.JB(writer, (ILT)item);
					}
					if(item.GetType() == typeof(BLT)) {
						itemIdWriter = LWE.YB("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types"); 
					    itemIdWriter.JB(writer, (BLT)item);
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
