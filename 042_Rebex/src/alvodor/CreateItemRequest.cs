using System.Xml;
namespace alvodor
{
    /// <summary>
    /// Writes the body of a CreateItem request.
    /// </summary>
	internal class CreateItemRequest : nchqh<krdhp>
	{
		/// <summary>
		/// The member serializers are fetched again on each write; the fields keep no state between
		/// calls.
		/// </summary>
		private ibnmu baseSerializer;
		private wpust savedItemFolderIdSerializer;
		private odqlp itemsSerializer;

		/// <summary>
		/// Returns the cached instance of the <see cref="CreateItemRequest"></see> class for the given element, creating it when missing.
		/// </summary>
        public static CreateItemRequest GetInstance(string elementName, string namespaceUri)
        {
            CreateItemRequest instance = cilai.uohqr<CreateItemRequest>(namespaceUri + "/" + elementName);
            if (instance == null)
            {
                instance = new CreateItemRequest(elementName, namespaceUri);
                cilai.mmgtf(instance);
            }
            return instance;
        }


		/// <summary>
		/// Initializes a new instance of <see cref="CreateItemRequest"/>.
		/// </summary>
		public CreateItemRequest(string elementName, string namespaceUri) : base(elementName, namespaceUri)
		{
			this.baseSerializer = ibnmu.oeqkj(null, namespaceUri);
		}
		
		/// <summary>
		/// Writes the request element to the XML writer.
		/// </summary>
		public override void jsriw(XmlWriter writer, krdhp request)
		{
			if (this.uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
			this.baseSerializer.gryin(writer, request);
			// MessageDisposition and SendMeetingInvitations are written only when their presence
			// flags are set.
			if (request.ageiz)
			{
				nvzew.cnbca(writer, request.nozco, "MessageDisposition", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.uspwn);
			}
			if (request.qlfon)
			{
				nvzew.cnbca(writer, request.ahcon, "SendMeetingInvitations", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.uspwn);
			}
			// The target folder precedes the items as the schema requires; when null it is left
			// out.
			if (request.qrukq != null)
			{
				this.savedItemFolderIdSerializer = wpust.zxgep("SavedItemFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.savedItemFolderIdSerializer.jsriw(writer, request.qrukq);
			}
			// Items goes to a serializer of its own, which writes the wrapper element and its
			// children.
			if (request.ffclv != null)
			{
				this.itemsSerializer = odqlp.qpigv("Items", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.itemsSerializer.jsriw(writer, request.ffclv);
			}
			if (this.uhbjz != null)
				writer.WriteEndElement();
		}
	}
}
