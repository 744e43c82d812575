/*
 * Serializes an UpdateItemInRecoverableItems request: an optional wrapper and the shared request
 * fields come first. Then come an optional ItemId, an Updates list of field changes, an
 * Attachments list and a MakeItemImmutable setting. Both lists send each entry by exact runtime
 * type to a serializer built on demand, and entries of other types are left out. Instances are
 * cached per namespace and element name and reused for every request with that key.
 */
using System.Xml;
namespace alvodor
{
    /// <summary>
    /// Writes the body of an UpdateItemInRecoverableItems request.
    /// </summary>
	internal class UpdateItemInRecoverableItemsRequest : nchqh<ebrjz>
	{
		private ibnmu baseSerializer;
		private iiudt itemIdSerializer;
		/// <summary>
		/// These five fields are assigned only inside the loops below and hold the serializer from
		/// the most recent matching entry.
		/// </summary>
		private swoax appendToItemFieldSerializer;
		private pzeso deleteItemFieldSerializer;
		private prnqr setItemFieldSerializer;
		private kifet itemAttachmentSerializer;
		private xiqtf fileAttachmentSerializer;

		/// <summary>
		/// Returns the cached instance of the <see cref="UpdateItemInRecoverableItemsRequest"></see> class for the given element, creating it when missing.
		/// </summary>
        public static UpdateItemInRecoverableItemsRequest GetInstance(string elementName, string namespaceUri)
        {
            UpdateItemInRecoverableItemsRequest instance = cilai.uohqr<UpdateItemInRecoverableItemsRequest>(namespaceUri + "/" + elementName);
            if (instance == null)
            {
                instance = new UpdateItemInRecoverableItemsRequest(elementName, namespaceUri);
                cilai.mmgtf(instance);
            }
            return instance;
        }


		/// <summary>
		/// Initializes a new instance of <see cref="UpdateItemInRecoverableItemsRequest"/>.
		/// </summary>
		public UpdateItemInRecoverableItemsRequest(string elementName, string namespaceUri) : base(elementName, namespaceUri)
		{
			this.baseSerializer = ibnmu.oeqkj(null, namespaceUri);
		}
		
		/// <summary>
		/// Writes the request element to the XML writer.
		/// </summary>
		public override void jsriw(XmlWriter writer, ebrjz request)
		{
			if (this.uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
			this.baseSerializer.gryin(writer, request);
			if (request.utziz != null)
			{
				// Unlike the ItemId entries in the other request serializers here, this ItemId is
				// written under the messages namespace, as a direct child of the request rather
				// than inside a list.
				this.itemIdSerializer = iiudt.zoecq("ItemId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.itemIdSerializer.jsriw(writer, request.utziz);
			}
			if (request.zlkod != null)
			{
				writer.WriteStartElement("m", "Updates", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (doalq value in request.zlkod)
				{
					// An update entry that is exactly wxnuy, ctpwx or xdubq becomes
					// AppendToItemField, DeleteItemField or SetItemField respectively. Any other
					// entry in a non-null list produces no child, though the Updates element is
					// still written.
					if (value.GetType() == typeof(wxnuy))
					{
						this.appendToItemFieldSerializer = swoax.zwdof("AppendToItemField", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.appendToItemFieldSerializer.jsriw(writer, (wxnuy)value);
					}
					if (value.GetType() == typeof(ctpwx))
					{
						this.deleteItemFieldSerializer = pzeso.jjzam("DeleteItemField", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.deleteItemFieldSerializer.jsriw(writer, (ctpwx)value);
					}
					if (value.GetType() == typeof(xdubq))
					{
						this.setItemFieldSerializer = prnqr.cexly("SetItemField", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.setItemFieldSerializer.jsriw(writer, (xdubq)value);
					}
				}
				writer.WriteEndElement();
			}
			if (request.ckzhp != null)
			{
				// Attachments follow Updates; a non-null empty list gives an empty Attachments
				// element.
				writer.WriteStartElement("m", "Attachments", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (nzpsk attachment in request.ckzhp)
				{
					if (attachment.GetType() == typeof(sufwq))
					{
						this.itemAttachmentSerializer = kifet.jqdzl("ItemAttachment", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.itemAttachmentSerializer.jsriw(writer, (sufwq)attachment);
					}
					if (attachment.GetType() == typeof(nsakp))
					{
						this.fileAttachmentSerializer = xiqtf.debbd("FileAttachment", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.fileAttachmentSerializer.jsriw(writer, (nsakp)attachment);
					}
				}
				writer.WriteEndElement();
			}
			// MakeItemImmutable is written only when qeobu is true, and it passes bitfo.rnoyk
			// where the other settings in these serializers pass bitfo.uspwn.
			if (request.qeobu)
			{
				nvzew.faipr(writer, request.pzwun, "MakeItemImmutable", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			}
			if (this.uhbjz != null)
				writer.WriteEndElement();
		}
	}
}
