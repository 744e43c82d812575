/*
 * Serializes a folder-items sync request. It writes the base content, ItemShape, SyncFolderId,
 * SyncState, an Ignore list of item ids, MaxChangesReturned, and an optional SyncScope, in that
 * order, inside an optional wrapper element. GetInstance gets or creates the instance through
 * wdrjs, keyed by namespace and element name.
 */
namespace rtuin
{
	internal class SyncFolderItemsSerializer : fsdzc<zzhak>
	{
		private bpjhc baseSerializer;
		private hkqzw itemShapeSerializer;
		private xaiqt syncFolderIdSerializer;
		private stewn itemIdSerializer;
		
		public static SyncFolderItemsSerializer GetInstance(string elementName, string xmlNamespace)
		{
			SyncFolderItemsSerializer instance = wdrjs.pbdvx<SyncFolderItemsSerializer>(xmlNamespace + "/" + elementName);
			
			if (instance != null)
			{
				return instance;
			}
			
			instance = new SyncFolderItemsSerializer(elementName, xmlNamespace);
			wdrjs.qcusm(instance);
			return instance;
		}
		
		public SyncFolderItemsSerializer(string elementName, string xmlNamespace) : 
				base(elementName, xmlNamespace)
		{
			this.baseSerializer = bpjhc.ppsao(null, xmlNamespace);
		}
		
		public override void yybsn(System.Xml.XmlWriter writer, zzhak value)
		{
			if (this.roqst != null)
			{
				writer.WriteStartElement(fkuaa.qwztb(this.rzbac), this.roqst, this.rzbac);
			}
			
			this.baseSerializer.dresv(writer, value);
			
			// ItemShape and SyncFolderId are each written only when their field is non-null, and
			// both use the messages namespace.
			if (value.ikrnf != null)
			{
				this.itemShapeSerializer = hkqzw.qsfoq("ItemShape", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.itemShapeSerializer.yybsn(writer, value.ikrnf);
			}
			
			if (value.qofnp != null)
			{
				this.syncFolderIdSerializer = xaiqt.piknl("SyncFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.syncFolderIdSerializer.yybsn(writer, value.qofnp);
			}
			
			// SyncState is written through vjliv.vlxbk without a null check in this method.
			vjliv.vlxbk(writer, value.nkmhj, "SyncState", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
			
			if (value.sijmv != null)
			{
				// Ignore wraps one ItemId element in the types namespace per atauj entry. A null
				// sijmv leaves the whole element out.
				writer.WriteStartElement("m", "Ignore", "http://schemas.microsoft.com/exchange/services/2006/messages");
				atauj[] ignoredItems = value.sijmv;
				
				for (int i = 0; i < ignoredItems.Length; i++)
				{
					this.itemIdSerializer = stewn.aexij("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.itemIdSerializer.yybsn(writer, ignoredItems[i]);
				}
				
				writer.WriteEndElement();
			}
			
			// MaxChangesReturned is always passed to vjliv.wtpxv, with no presence flag, unlike
			// SyncScope below.
			vjliv.wtpxv(writer, value.lfmzr, "MaxChangesReturned", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
			
			// tzzkh acts as a presence flag for cgnpd: when it is false, no SyncScope element is
			// written.
			if (value.tzzkh)
			{
				vjliv.oiknc(writer, value.cgnpd, "SyncScope", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
			}
			
			if (this.roqst != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
