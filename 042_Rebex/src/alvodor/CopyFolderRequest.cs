using System.Xml;
namespace alvodor
{
    /// <summary>
    /// Writes the body of a CopyFolder request.
    /// </summary>
	internal class CopyFolderRequest : nchqh<bsgak>
	{
		/// <summary>
		/// This shares the cached body writer that MoveFolderRequest also uses.
		/// </summary>
		private MoveCopyFolderRequest moveCopySerializer;

		/// <summary>
		/// Returns the cached instance of the <see cref="CopyFolderRequest"></see> class for the given element, creating it when missing.
		/// </summary>
        public static CopyFolderRequest GetInstance(string elementName, string namespaceUri)
        {
            CopyFolderRequest instance = cilai.uohqr<CopyFolderRequest>(namespaceUri + "/" + elementName);
            if (instance == null)
            {
                instance = new CopyFolderRequest(elementName, namespaceUri);
                cilai.mmgtf(instance);
            }
            return instance;
        }


		/// <summary>
		/// Initializes a new instance of <see cref="CopyFolderRequest"/>.
		/// </summary>
		public CopyFolderRequest(string elementName, string namespaceUri) : base(elementName, namespaceUri)
		{
			// The null element name keeps the shared writer from adding its own element inside
			// this one.
			this.moveCopySerializer = MoveCopyFolderRequest.GetInstance(null, namespaceUri);
		}
		
		/// <summary>
		/// Writes the request element to the XML writer.
		/// </summary>
		public override void jsriw(XmlWriter writer, bsgak request)
		{
			if (this.uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
			// The whole body comes from the shared writer; this class adds only the outer element.
			this.moveCopySerializer.jsriw(writer, request);
			if (this.uhbjz != null)
				writer.WriteEndElement();
		}
	}
}
