/*
 * Writes an LJW value. It puts out an optional element of its own and the UZE base content, then
 * an optional ToFolderId and an ItemIds list whose entries are routed by exact runtime type to one
 * of four id writers. Last comes ReturnNewItemIds, written only when its flag is set. EET and VET
 * build this writer with a null element name, so they share this content inside their own
 * elements.
 */
namespace Rebex.Exchange
{
    using System.Xml;

    /// <summary>
    /// Represents 'BaseMoveCopyItemType' complex type.
	/// </summary>
	internal class KET : UTE<LJW>
    {
		/// <summary>
		/// Base writer built with a null element name, so its output goes first, right after this
		/// writer's start tag.
		/// </summary>
		private UZE baseWriter;
		private UHE targetFolderWriter;
		private CWE occurrenceItemIdWriter;
		private GWE recurringMasterItemIdWriter;
		private LWE itemIdWriter;
		private MWE recurringMasterItemIdRangesWriter;

		public KET(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseWriter = Rebex.Exchange.UZE.YB(null, xmlNamespace);
		}

		public static KET YB(string elementName, string xmlNamespace)
		{
			KET instance = HO.Q<KET>(xmlNamespace + "/" + elementName);
			if(instance == null)
			{
				instance = new KET(elementName, xmlNamespace);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, LJW value)
		{
			// write start tag
			if(this.ElementName != null)
			{
				writer.WriteStartElement(Rebex.Exchange.OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
			baseWriter.JB(writer, value);
			// ToFolderId is left out when YG is null.
			if(value.YG != null)
			{
				targetFolderWriter = UHE.YB("ToFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				targetFolderWriter.JB(writer, value.YG);
			}
			if(value.LE != null)
			{
    				// A null LE leaves out ItemIds, while an empty LE writes an empty ItemIds
    				// element.
    				writer.WriteStartElement("m", "ItemIds", "http://schemas.microsoft.com/exchange/services/2006/messages");{
				foreach (MLT item in value.LE)
				{
					// The four exact-type checks exclude each other, so each entry writes at most
					// one element. An entry of another type, including a derived one, writes
					// nothing, and a null entry throws.
					if(item.GetType() == typeof(RLT)) {
						occurrenceItemIdWriter = CWE.YB("OccurrenceItemId", "http://schemas.microsoft.com/exchange/services/2006/types"); 
					    occurrenceItemIdWriter.JB(writer, (RLT)item);
					}
					if(item.GetType() == typeof(SLT)) {
						recurringMasterItemIdWriter = GWE.YB("RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types"); 
					    recurringMasterItemIdWriter.JB(writer, (SLT)item);
					}
					if(item.GetType() == typeof(BLT)) {
						itemIdWriter = LWE.YB("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types"); 
					    itemIdWriter.JB(writer, (BLT)item);
					}
					if(item.GetType() == typeof(ILT)) {
						recurringMasterItemIdRangesWriter = MWE.YB("RecurringMasterItemIdRanges", "http://schemas.microsoft.com/exchange/services/2006/types"); 
					    recurringMasterItemIdRangesWriter.JB(writer, (ILT)item);
					}
				}
				}
				writer.WriteEndElement(); // ItemIds				
			}	
			// write optional values
			if (value.GG)
			{
				// ReturnNewItemIds is written only when GG is set and is the last child. It is
				// passed ZTE.D, where the other value writes in these files pass ZTE.J.
				ValueWriter.J(writer, value.LG, "ReturnNewItemIds", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
			}
			// write end tag
			if(this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}

	}
}
