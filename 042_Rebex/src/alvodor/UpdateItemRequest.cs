/*
 * Serializes an UpdateItem request: an optional wrapper, the shared request fields, an
 * always-written ConflictResolution, three flag-gated settings, an optional SavedItemFolderId and
 * an ItemChanges list. One cached instance per namespace and element pair handles every request
 * with that key.
 */
using System.Xml;
namespace alvodor
{
    /// <summary>
    /// Writes the body of an UpdateItem request.
    /// </summary>
	internal class UpdateItemRequest : nchqh<xprbf>
	{
		private ibnmu baseSerializer;
		private wpust savedItemFolderIdSerializer;
		private iinqk itemChangeSerializer;

		/// <summary>
		/// Returns the cached instance of the <see cref="UpdateItemRequest"></see> class for the given element, creating it when missing.
		/// </summary>
        public static UpdateItemRequest GetInstance(string elementName, string namespaceUri)
        {
            UpdateItemRequest instance = cilai.uohqr<UpdateItemRequest>(namespaceUri + "/" + elementName);
            if (instance == null)
            {
                instance = new UpdateItemRequest(elementName, namespaceUri);
                cilai.mmgtf(instance);
            }
            return instance;
        }


		/// <summary>
		/// Initializes a new instance of <see cref="UpdateItemRequest"/>.
		/// </summary>
		public UpdateItemRequest(string elementName, string namespaceUri) : base(elementName, namespaceUri)
		{
			this.baseSerializer = ibnmu.oeqkj(null, namespaceUri);
		}
		
		/// <summary>
		/// Writes the request element to the XML writer.
		/// </summary>
		public override void jsriw(XmlWriter writer, xprbf request)
		{
			if (this.uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
			this.baseSerializer.gryin(writer, request);
			// ConflictResolution has no gating flag. The three settings that follow are written
			// only when maaaf, kvgdi and yoowz are true, in that order.
			nvzew.cnbca(writer, request.lybpo, "ConflictResolution", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.uspwn);
			if (request.maaaf)
			{
				nvzew.cnbca(writer, request.vkevh, "MessageDisposition", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.uspwn);
			}
			if (request.kvgdi)
			{
				nvzew.cnbca(writer, request.tkvtc, "SendMeetingInvitationsOrCancellations", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.uspwn);
			}
			if (request.yoowz)
			{
				nvzew.faipr(writer, request.kkyde, "SuppressReadReceipts", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.uspwn);
			}
			if (request.ztkdc != null)
			{
				this.savedItemFolderIdSerializer = wpust.zxgep("SavedItemFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.savedItemFolderIdSerializer.jsriw(writer, request.ztkdc);
			}
			// Every entry is passed to the ItemChange serializer with no type check, so each list
			// element yields one ItemChange child. A null list omits ItemChanges, and an empty one
			// writes it empty.
			if (request.qvvae != null)
			{
				writer.WriteStartElement("m", "ItemChanges", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (vvdoc valor in request.qvvae)
				{
					// The factory is called afresh for each entry, so the field ends up holding
					// the serializer used for the last change.
					this.itemChangeSerializer = iinqk.pclus("ItemChange", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.itemChangeSerializer.jsriw(writer, valor);
				}
				writer.WriteEndElement();
			}
			// Closes the wrapper only if it was opened at the top, under the same uhbjz test.
			if (this.uhbjz != null)
				writer.WriteEndElement();
		}
	}
}
