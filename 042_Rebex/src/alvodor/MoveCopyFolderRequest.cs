using System.Xml;
namespace alvodor
{
    /// <summary>
    /// Writes the body shared by the MoveFolder and CopyFolder requests.
    /// </summary>
	internal class MoveCopyFolderRequest : nchqh<jndhx>
	{
		/// <summary>
		/// The serializer fields are reassigned per element and keep no state between calls.
		/// </summary>
		private ibnmu baseSerializer;
		private wpust toFolderIdSerializer;
		private objhy folderIdSerializer;
		private bniss distinguishedFolderIdSerializer;

		/// <summary>
		/// Returns the cached instance of the <see cref="MoveCopyFolderRequest"></see> class for the given element, creating it when missing.
		/// </summary>
        public static MoveCopyFolderRequest GetInstance(string elementName, string namespaceUri)
        {
            MoveCopyFolderRequest instance = cilai.uohqr<MoveCopyFolderRequest>(namespaceUri + "/" + elementName);
            if (instance == null)
            {
                instance = new MoveCopyFolderRequest(elementName, namespaceUri);
                cilai.mmgtf(instance);
            }
            return instance;
        }


		/// <summary>
		/// Initializes a new instance of <see cref="MoveCopyFolderRequest"/>.
		/// </summary>
		public MoveCopyFolderRequest(string elementName, string namespaceUri) : base(elementName, namespaceUri)
		{
			this.baseSerializer = ibnmu.oeqkj(null, namespaceUri);
		}
		
		/// <summary>
		/// Writes the request element to the XML writer.
		/// </summary>
		public override void jsriw(XmlWriter writer, jndhx request)
		{
			if (this.uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
			// The move and copy writers delegate here, so any change to this body alters both
			// requests.
			this.baseSerializer.gryin(writer, request);
			// ToFolderId must come before FolderIds in schema order; it is omitted when null.
			if (request.wgyfz != null)
			{
				this.toFolderIdSerializer = wpust.zxgep("ToFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.toFolderIdSerializer.jsriw(writer, request.wgyfz);
			}
			// A null id list omits FolderIds; an empty list writes an empty wrapper.
			if (request.ybyew != null)
			{
				writer.WriteStartElement("m", "FolderIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (ulacp value in request.ybyew)
				{
					// Only the two exact id types are written; other entries are dropped without
					// an error.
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
