/*
 * Serializes a CreateFolder request: an optional wrapper, the shared request fields, an optional
 * ParentFolderId, then a Folders list in which each entry goes to the serializer for its exact
 * runtime type. One cached instance per namespace and element pair handles every request with that
 * key, and the serializer fields it holds are reassigned while writing.
 */
using System.Xml;
namespace alvodor
{
    /// <summary>
    /// Writes the body of a CreateFolder request.
    /// </summary>
	internal class CreateFolderRequest : nchqh<dehjw>
	{
		/// <summary>
		/// Obtained with a null element name at construction and reused on each write; it emits the
		/// shared request fields before any CreateFolder-specific child.
		/// </summary>
		private ibnmu baseSerializer;
		private wpust parentFolderIdSerializer;
		private vvacv folderSerializer;
		private arxqd contactsFolderSerializer;
		private wvkzo calendarFolderSerializer;
		private lsorv searchFolderSerializer;
		private zapvp tasksFolderSerializer;

		/// <summary>
		/// Returns the cached instance of the <see cref="CreateFolderRequest"></see> class for the given element, creating it when missing.
		/// </summary>
        public static CreateFolderRequest GetInstance(string elementName, string namespaceUri)
        {
            // A null result means no instance exists yet for this key; the new one is registered
            // so the next call with the same names returns it.
            CreateFolderRequest instance = cilai.uohqr<CreateFolderRequest>(namespaceUri + "/" + elementName);
            if (instance == null)
            {
                instance = new CreateFolderRequest(elementName, namespaceUri);
                cilai.mmgtf(instance);
            }
            return instance;
        }


		/// <summary>
		/// Initializes a new instance of <see cref="CreateFolderRequest"/>.
		/// </summary>
		public CreateFolderRequest(string elementName, string namespaceUri) : base(elementName, namespaceUri)
		{
			this.baseSerializer = ibnmu.oeqkj(null, namespaceUri);
		}
		
		/// <summary>
		/// Writes the request element to the XML writer.
		/// </summary>
		public override void jsriw(XmlWriter writer, dehjw request)
		{
			if (this.uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
			this.baseSerializer.gryin(writer, request);
			// Children are emitted in code order: shared fields, then ParentFolderId, then
			// Folders. Moving a block changes the element order in the output.
			if (request.zlmrp != null)
			{
				this.parentFolderIdSerializer = wpust.zxgep("ParentFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.parentFolderIdSerializer.jsriw(writer, request.zlmrp);
			}
			if (request.grjqs != null)
			{
				writer.WriteStartElement("m", "Folders", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (ukggp value in request.grjqs)
				{
					// The checks are separate ifs rather than else-if, but because exact types are
					// compared, at most one branch runs per entry. An entry of any other type
					// writes nothing inside Folders.
					if (value.GetType() == typeof(kacil))
					{
						this.folderSerializer = vvacv.pthqs("Folder", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.folderSerializer.jsriw(writer, (kacil)value);
					}
					if (value.GetType() == typeof(sngof))
					{
						this.contactsFolderSerializer = arxqd.hfmhp("ContactsFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.contactsFolderSerializer.jsriw(writer, (sngof)value);
					}
					if (value.GetType() == typeof(ofaex))
					{
						this.calendarFolderSerializer = wvkzo.xzxtj("CalendarFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.calendarFolderSerializer.jsriw(writer, (ofaex)value);
					}
					if (value.GetType() == typeof(tzmda))
					{
						this.searchFolderSerializer = lsorv.mhzna("SearchFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.searchFolderSerializer.jsriw(writer, (tzmda)value);
					}
					if (value.GetType() == typeof(ciczh))
					{
						this.tasksFolderSerializer = zapvp.ndnul("TasksFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.tasksFolderSerializer.jsriw(writer, (ciczh)value);
					}
				}
				writer.WriteEndElement();
			}
			if (this.uhbjz != null)
				writer.WriteEndElement();
		}
	}
}
