/*
 * Writes a YJW value. After the optional element of its own and the UZE base content, it writes
 * ArchiveSourceFolderId when JG is not null. Then it writes an ItemIds list whose entries are
 * routed by exact runtime type to the ItemId, OccurrenceItemId, RecurringMasterItemId or
 * RecurringMasterItemIdRanges writer. The entry order in the output follows the list, not the
 * order of the type checks.
 */
namespace Rebex.Exchange
{
    using System.Xml;

    /// <summary>
    /// Represents the archive items request type (source folder and item ids).
	/// </summary>
	internal class OVT : UTE<YJW>
    {
		private UZE baseWriter;
		private UHE targetFolderWriter;
		private LWE itemIdWriter;
		private CWE occurrenceItemIdWriter;
		private GWE recurringMasterItemIdWriter;
		private MWE recurringMasterItemIdRangesWriter;

		public OVT(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseWriter = Rebex.Exchange.UZE.YB(null, xmlNamespace);
		}

		public static OVT YB(string elementName, string xmlNamespace)
		{
			OVT instance = HO.Q<OVT>(xmlNamespace + "/" + elementName);
			if(instance == null)
			{
				instance = new OVT(elementName, xmlNamespace);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, YJW value)
		{
			// write start tag
			if(this.ElementName != null)
			{
				writer.WriteStartElement(Rebex.Exchange.OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
			baseWriter.JB(writer, value);
			if(value.JG != null)
			{
				// This writes the same UHE writer type used elsewhere for ToFolderId and
				// ParentFolderId, here under the element name ArchiveSourceFolderId.
				targetFolderWriter = UHE.YB("ArchiveSourceFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				targetFolderWriter.JB(writer, value.JG);
			}
			if(value.LE != null)
			{
    				// A null LE leaves out ItemIds, while an empty LE writes an empty ItemIds
    				// element.
    				writer.WriteStartElement("m", "ItemIds", "http://schemas.microsoft.com/exchange/services/2006/messages");{
				foreach (MLT item in value.LE)
				{
					// Each check compares exact types, so an entry writes at most one element. An
					// entry of any other type, even a derived one, is dropped without error, and a
					// null entry throws on GetType.
					if(item.GetType() == typeof(BLT)) {
						itemIdWriter = LWE.YB("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types"); 
					    itemIdWriter.JB(writer, (BLT)item);
					}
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
