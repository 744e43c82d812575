using System.Xml;
namespace alvodor
{
    /// <summary>
    /// Writes the body of an UpdateFolder request.
    /// </summary>
	internal class UpdateFolderRequest : nchqh<jltgn>
	{
		/// <summary>
		/// This field is reassigned per change and keeps no state between calls.
		/// </summary>
		private ibnmu baseSerializer;
		private krfne folderChangeSerializer;

		/// <summary>
		/// Returns the cached instance of the <see cref="UpdateFolderRequest"></see> class for the given element, creating it when missing.
		/// </summary>
        public static UpdateFolderRequest GetInstance(string elementName, string namespaceUri)
        {
            UpdateFolderRequest instance = cilai.uohqr<UpdateFolderRequest>(namespaceUri + "/" + elementName);
            if (instance == null)
            {
                instance = new UpdateFolderRequest(elementName, namespaceUri);
                cilai.mmgtf(instance);
            }
            return instance;
        }


		/// <summary>
		/// Initializes a new instance of <see cref="UpdateFolderRequest"/>.
		/// </summary>
		public UpdateFolderRequest(string elementName, string namespaceUri) : base(elementName, namespaceUri)
		{
			this.baseSerializer = ibnmu.oeqkj(null, namespaceUri);
		}
		
		/// <summary>
		/// Writes the request element to the XML writer.
		/// </summary>
		public override void jsriw(XmlWriter writer, jltgn request)
		{
			if (this.uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
			this.baseSerializer.gryin(writer, request);
			// A null list omits FolderChanges; an empty list writes an empty wrapper.
			if (request.lzaup != null)
			{
				writer.WriteStartElement("m", "FolderChanges", "http://schemas.microsoft.com/exchange/services/2006/messages");
				// Each change is written in list order with the same writer; there is no type
				// check.
				foreach (tuqcz change in request.lzaup)
				{
					this.folderChangeSerializer = krfne.oogdm("FolderChange", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.folderChangeSerializer.jsriw(writer, change);
				}
				writer.WriteEndElement();
			}
			if (this.uhbjz != null)
				writer.WriteEndElement();
		}
	}
}
