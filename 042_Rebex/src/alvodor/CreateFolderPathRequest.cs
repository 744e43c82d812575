/*
 * Serializes a CreateFolderPath request into XML: an optional wrapper element, the fields shared
 * by all requests, an optional ParentFolderId, and a RelativeFolderPath list. Each
 * RelativeFolderPath entry is sent to the serializer for its exact runtime type. Instances are
 * cached per namespace and element name, so one object handles every request with that key, and
 * its serializer fields are overwritten during each write.
 */
using System.Xml;
namespace alvodor
{
    /// <summary>
    /// Writes the body of a CreateFolderPath request.
    /// </summary>
	internal class CreateFolderPathRequest : nchqh<zhemt>
	{
		/// <summary>
		/// Created once in the constructor and reused on every write; the other serializer fields
		/// stay null until a write needs them and are then reassigned from their factories each
		/// time.
		/// </summary>
		private ibnmu baseSerializer;
		private wpust parentFolderIdSerializer;
		private wvkzo calendarFolderSerializer;
		private vvacv folderSerializer;
		private zapvp tasksFolderSerializer;
		private arxqd contactsFolderSerializer;
		private lsorv searchFolderSerializer;

		/// <summary>
		/// Returns the cached instance of the <see cref="CreateFolderPathRequest"></see> class for the given element, creating it when missing.
		/// </summary>
        public static CreateFolderPathRequest GetInstance(string elementName, string namespaceUri)
        {
            // The cache key joins namespace and element name with a slash, so namespace "ns" and
            // element "CreateFolderPath" look up "ns/CreateFolderPath". A miss builds a new
            // instance and registers it through cilai.mmgtf.
            CreateFolderPathRequest instance = cilai.uohqr<CreateFolderPathRequest>(namespaceUri + "/" + elementName);
            if (instance == null)
            {
                instance = new CreateFolderPathRequest(elementName, namespaceUri);
                cilai.mmgtf(instance);
            }
            return instance;
        }


		/// <summary>
		/// Initializes a new instance of <see cref="CreateFolderPathRequest"/>.
		/// </summary>
		public CreateFolderPathRequest(string elementName, string namespaceUri) : base(elementName, namespaceUri)
		{
			this.baseSerializer = ibnmu.oeqkj(null, namespaceUri);
		}
		
		/// <summary>
		/// Writes the request element to the XML writer.
		/// </summary>
		public override void jsriw(XmlWriter writer, zhemt request)
		{
			// The wrapper is written only when uhbjz is non-null; the end element at the bottom
			// checks the same field, so start and end stay balanced.
			if (this.uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
			this.baseSerializer.gryin(writer, request);
			if (request.oeylf != null)
			{
				this.parentFolderIdSerializer = wpust.zxgep("ParentFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.parentFolderIdSerializer.jsriw(writer, request.oeylf);
			}
			// A null list omits RelativeFolderPath, while an empty list still writes an empty
			// RelativeFolderPath element.
			if (request.mgqcm != null)
			{
				writer.WriteStartElement("m", "RelativeFolderPath", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (ukggp value in request.mgqcm)
				{
					// Matching compares the exact runtime type, so a subclass of a listed type, or
					// any other ukggp, is skipped without output; a null entry throws on GetType.
					if (value.GetType() == typeof(ofaex))
					{
						this.calendarFolderSerializer = wvkzo.xzxtj("CalendarFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.calendarFolderSerializer.jsriw(writer, (ofaex)value);
					}
					if (value.GetType() == typeof(kacil))
					{
						this.folderSerializer = vvacv.pthqs("Folder", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.folderSerializer.jsriw(writer, (kacil)value);
					}
					if (value.GetType() == typeof(ciczh))
					{
						this.tasksFolderSerializer = zapvp.ndnul("TasksFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.tasksFolderSerializer.jsriw(writer, (ciczh)value);
					}
					if (value.GetType() == typeof(sngof))
					{
						this.contactsFolderSerializer = arxqd.hfmhp("ContactsFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.contactsFolderSerializer.jsriw(writer, (sngof)value);
					}
					if (value.GetType() == typeof(tzmda))
					{
						this.searchFolderSerializer = lsorv.mhzna("SearchFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.searchFolderSerializer.jsriw(writer, (tzmda)value);
					}
				}
				writer.WriteEndElement();
			}
			if (this.uhbjz != null)
				writer.WriteEndElement();
		}
	}
}
