namespace ioqcn
{
	/// <summary>
	/// Represents a request object for performing an attachment operation.
	/// </summary>
	internal class AttachmentOperationRequest : pyhvi
	{
		/// <summary>
		/// Attachments and Options are optional; ParentItemId identifies the owning item.
		/// </summary>
		public upzer ParentItemId;

		public txbiu[] Attachments;

		public rdrni ShapeInfo;

		public mxkgk Options;
	}
}
