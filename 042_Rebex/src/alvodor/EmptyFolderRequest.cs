using System.Xml;
namespace alvodor
{
    /// <summary>
    /// Writes the body of an EmptyFolder request.
    /// </summary>
	internal class EmptyFolderRequest : nchqh<afcsw>
	{
		/// <summary>
		/// The serializer fields are reassigned per write and keep no state between calls.
		/// </summary>
		private ibnmu baseSerializer;
		private objhy folderIdSerializer;
		private bniss distinguishedFolderIdSerializer;

		/// <summary>
		/// Returns the cached instance of the <see cref="EmptyFolderRequest"></see> class for the given element, creating it when missing.
		/// </summary>
        public static EmptyFolderRequest GetInstance(string elementName, string namespaceUri)
        {
            EmptyFolderRequest instance = cilai.uohqr<EmptyFolderRequest>(namespaceUri + "/" + elementName);
            if (instance == null)
            {
                instance = new EmptyFolderRequest(elementName, namespaceUri);
                cilai.mmgtf(instance);
            }
            return instance;
        }


		/// <summary>
		/// Initializes a new instance of <see cref="EmptyFolderRequest"/>.
		/// </summary>
		public EmptyFolderRequest(string elementName, string namespaceUri) : base(elementName, namespaceUri)
		{
			this.baseSerializer = ibnmu.oeqkj(null, namespaceUri);
		}
		
		/// <summary>
		/// Writes the request element to the XML writer.
		/// </summary>
		public override void jsriw(XmlWriter writer, afcsw request)
		{
			if (this.uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
			this.baseSerializer.gryin(writer, request);
			// DeleteType and DeleteSubFolders are always written, since there are no presence
			// flags, and in this order ahead of FolderIds.
			nvzew.cnbca(writer, request.jfifz, "DeleteType", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.uspwn);
			nvzew.faipr(writer, request.bqlgj, "DeleteSubFolders", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.uspwn);
			// A null list omits FolderIds; an empty list writes an empty wrapper.
			if (request.vqelg != null)
			{
				writer.WriteStartElement("m", "FolderIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (ulacp value in request.vqelg)
				{
					// Only the exact FolderId and DistinguishedFolderId types are written;
					// anything else is skipped.
					if (value.GetType() == typeof(jjddm))
					{
						this.folderIdSerializer = objhy.vinwc("FolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.folderIdSerializer.jsriw(writer, (jjddm)value);
					}
					if (value.GetType() == typeof(ewkjg))
					{
						this.distinguishedFolderIdSerializer = bniss.pucrm("DistinguishedFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.distinguishedFolderIdSerializer.jsriw(writer, (ewkjg)value);
					}
				}
				writer.WriteEndElement();
			}
			if (this.uhbjz != null)
				writer.WriteEndElement();
		}
	}
}
