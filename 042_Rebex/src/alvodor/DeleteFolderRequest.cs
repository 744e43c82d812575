using System.Xml;
namespace alvodor
{
    /// <summary>
    /// Writes the body of a DeleteFolder request.
    /// </summary>
	internal class DeleteFolderRequest : nchqh<khtuw>
	{
		/// <summary>
		/// The serializer fields are reassigned per write and keep no state between calls.
		/// </summary>
		private ibnmu baseSerializer;
		private bniss distinguishedFolderIdSerializer;
		private objhy folderIdSerializer;

		/// <summary>
		/// Returns the cached instance of the <see cref="DeleteFolderRequest"></see> class for the given element, creating it when missing.
		/// </summary>
        public static DeleteFolderRequest GetInstance(string elementName, string namespaceUri)
        {
            DeleteFolderRequest instance = cilai.uohqr<DeleteFolderRequest>(namespaceUri + "/" + elementName);
            if (instance == null)
            {
                instance = new DeleteFolderRequest(elementName, namespaceUri);
                cilai.mmgtf(instance);
            }
            return instance;
        }


		/// <summary>
		/// Initializes a new instance of <see cref="DeleteFolderRequest"/>.
		/// </summary>
		public DeleteFolderRequest(string elementName, string namespaceUri) : base(elementName, namespaceUri)
		{
			this.baseSerializer = ibnmu.oeqkj(null, namespaceUri);
		}
		
		/// <summary>
		/// Writes the request element to the XML writer.
		/// </summary>
		public override void jsriw(XmlWriter writer, khtuw request)
		{
			if (this.uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
			this.baseSerializer.gryin(writer, request);
			// DeleteType is always written and must precede FolderIds.
			nvzew.cnbca(writer, request.gokmo, "DeleteType", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.uspwn);
			// A null list omits FolderIds; an empty list writes an empty wrapper.
			if (request.ksdkk != null)
			{
				writer.WriteStartElement("m", "FolderIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (ulacp value in request.ksdkk)
				{
					// Each entry is written in list order; the order of these checks has no effect
					// because each id matches at most one exact type.
					if (value.GetType() == typeof(ewkjg))
					{
						this.distinguishedFolderIdSerializer = bniss.pucrm("DistinguishedFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.distinguishedFolderIdSerializer.jsriw(writer, (ewkjg)value);
					}
					if (value.GetType() == typeof(jjddm))
					{
						this.folderIdSerializer = objhy.vinwc("FolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.folderIdSerializer.jsriw(writer, (jjddm)value);
					}
				}
				writer.WriteEndElement();
			}
			if (this.uhbjz != null)
				writer.WriteEndElement();
		}
	}
}
