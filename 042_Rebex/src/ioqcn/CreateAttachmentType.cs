namespace ioqcn
{
	/// <summary>
	/// Represents an operation for creating new attachment using file.
	/// </summary>
	internal class CreateAttachmentType : pyhvi
	{
		public wmloc ParentItemId;

		public msrnk FolderId;

		public string Name;

		public duzzj[] ItemIds;

		/// <summary>
		/// Size is a caller-supplied int and is not checked against Content.
		/// </summary>
		public int Size;

		public rrext Content;

		public bool IsInline;
	}
}
