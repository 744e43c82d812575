using System.Xml;
namespace alvodor
{
    /// <summary>
    /// Writes the body of a MoveFolder request.
    /// </summary>
	internal class MoveFolderRequest : nchqh<yomlw>
	{
		/// <summary>
		/// This shares the cached body writer that CopyFolderRequest also uses.
		/// </summary>
		private MoveCopyFolderRequest moveCopySerializer;

		/// <summary>
		/// Returns the cached instance of the <see cref="MoveFolderRequest"></see> class for the given element, creating it when missing.
		/// </summary>
        public static MoveFolderRequest GetInstance(string elementName, string namespaceUri)
        {
            MoveFolderRequest instance = cilai.uohqr<MoveFolderRequest>(namespaceUri + "/" + elementName);
            if (instance == null)
            {
                instance = new MoveFolderRequest(elementName, namespaceUri);
                cilai.mmgtf(instance);
            }
            return instance;
        }


		/// <summary>
		/// Initializes a new instance of <see cref="MoveFolderRequest"/>.
		/// </summary>
		public MoveFolderRequest(string elementName, string namespaceUri) : base(elementName, namespaceUri)
		{
			// The shared writer is requested with a null element name, so it writes only content
			// inside this request element.
			this.moveCopySerializer = MoveCopyFolderRequest.GetInstance(null, namespaceUri);
		}
		
		/// <summary>
		/// Writes the request element to the XML writer.
		/// </summary>
		public override void jsriw(XmlWriter writer, yomlw request)
		{
			if (this.uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
			// The request is passed as the shared body type, so the two must stay compatible.
			this.moveCopySerializer.jsriw(writer, request);
			if (this.uhbjz != null)
				writer.WriteEndElement();
		}
	}
}
