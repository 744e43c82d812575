/*
 * Writes an HJW value. After the optional element of its own and the UZE base content, it writes
 * ItemId when ZY is not null. Then comes an Updates list whose entries go by exact runtime type to
 * the AppendToItemField, DeleteItemField or SetItemField writer. An Attachments list follows,
 * whose entries go to the ItemAttachment or FileAttachment writer. MakeItemImmutable is written
 * last, only when its flag is set. Entries of unmatched types in either list are skipped without
 * error.
 */
namespace Rebex.Exchange
{
    using System.Xml;

    /// <summary>
    /// Represents an item change: item id, field updates, attachments and the immutability flag.
	/// </summary>
	internal class WET : UTE<HJW>
    {
		private UZE baseWriter;
		private LWE itemIdWriter;
		private DZE appendToItemFieldWriter;
		private CZE deleteItemFieldWriter;
		private QZE setItemFieldWriter;
		private DLE itemAttachmentWriter;
		private TLE fileAttachmentWriter;

		public WET(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseWriter = Rebex.Exchange.UZE.YB(null, xmlNamespace);
		}

		public static WET YB(string elementName, string xmlNamespace)
		{
			WET instance = HO.Q<WET>(xmlNamespace + "/" + elementName);
			if(instance == null)
			{
				instance = new WET(elementName, xmlNamespace);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, HJW value)
		{
			// write start tag
			if(this.ElementName != null)
			{
				writer.WriteStartElement(Rebex.Exchange.OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
			baseWriter.JB(writer, value);
			if(value.ZY != null)
			{
				// This ItemId is written in the messages namespace, while the ItemId entries
				// written by the id lists in these files use the types namespace.
				itemIdWriter = LWE.YB("ItemId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				itemIdWriter.JB(writer, value.ZY);
			}
			if(value.SG != null)
			{
    				// A null SG leaves out Updates, while an empty SG writes an empty Updates
    				// element.
    				writer.WriteStartElement("m", "Updates", "http://schemas.microsoft.com/exchange/services/2006/messages");{
				foreach (HVW item in value.SG)
				{
					// Exact type matches only, so a field change of a derived type writes nothing.
					// A null entry throws NullReferenceException on GetType.
					if(item.GetType() == typeof(FVW)) {
						appendToItemFieldWriter = DZE.YB("AppendToItemField", "http://schemas.microsoft.com/exchange/services/2006/types"); 
					    appendToItemFieldWriter.JB(writer, (FVW)item);
					}
					if(item.GetType() == typeof(PVW)) {
						deleteItemFieldWriter = CZE.YB("DeleteItemField", "http://schemas.microsoft.com/exchange/services/2006/types"); 
					    deleteItemFieldWriter.JB(writer, (PVW)item);
					}
					if(item.GetType() == typeof(NVW)) {
						setItemFieldWriter = QZE.YB("SetItemField", "http://schemas.microsoft.com/exchange/services/2006/types"); 
					    setItemFieldWriter.JB(writer, (NVW)item);
					}
				}
				}
				writer.WriteEndElement(); // Updates				
			}	
			if(value.QL != null)
			{
    				// Attachments is written after Updates and before MakeItemImmutable. A null QL
    				// leaves it out, while an empty QL writes an empty element.
    				writer.WriteStartElement("m", "Attachments", "http://schemas.microsoft.com/exchange/services/2006/messages");{
				foreach (GHT item in value.QL)
				{
					// An HHT entry goes to the item-attachment writer and a CHT entry to the
					// file-attachment writer. Any other type is skipped, and a null entry throws.
					if(item.GetType() == typeof(HHT)) {
						itemAttachmentWriter = DLE.YB("ItemAttachment", "http://schemas.microsoft.com/exchange/services/2006/types"); 
					    itemAttachmentWriter.JB(writer, (HHT)item);
					}
					if(item.GetType() == typeof(CHT)) {
						fileAttachmentWriter = TLE.YB("FileAttachment", "http://schemas.microsoft.com/exchange/services/2006/types"); 
					    fileAttachmentWriter.JB(writer, (CHT)item);
					}
				}
				}
				writer.WriteEndElement(); // Attachments				
			}	
			// write optional values
			if (value.PG)
			{
				// PG gates this element, and RG is written with ZTE.D as the last child before the
				// end tag.
				ValueWriter.J(writer, value.RG, "MakeItemImmutable", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
			}
			// write end tag
			if(this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}

	}
}
