namespace ioqcn
{
	/// <summary>
	/// Represents an operation for retrieving the item attachments.
	/// </summary>
	internal class GetAttachmentType : pyhvi
	{
		public msrnk ParentItemId;

		public kwyld[] AttachmentIds;

		public dzriz AttachmentShape;

		public gcbvg AdditionalProperties;

		/// <summary>
		/// IncludeMimeContent is a plain bool, always sent, unlike BodyType.
		/// </summary>
		public bool IncludeMimeContent;

		public dbmrf BodyType;

		/// <summary>
		/// BodyType and FilterHtmlContent each need their Specified flag to take effect.
		/// </summary>
		public bool BodyTypeSpecified;

		public bool FilterHtmlContent;

		public bool FilterHtmlContentSpecified;
	}
}
