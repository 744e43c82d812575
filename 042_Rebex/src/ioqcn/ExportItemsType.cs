namespace ioqcn
{
	/// <summary>
	/// Represents an operation for exporting items.
	/// </summary>
	internal class ExportItemsType : pyhvi
	{
		public vcuwi ItemShape;

		public fujzy IndexedPageView;

		/// <summary>
		/// A collection of item identifiers to export.
		/// </summary>
		public xdjpd ItemIds;

		/// <summary>
		/// ItemIds and FolderIds are separate selectors; either may be null.
		/// </summary>
		public xdjpd FolderIds;

		public tzhwz[] Restrictions;

		public msrnk ParentFolderId;

		/// <summary>
		/// Format is a free string and is not validated.
		/// </summary>
		public string Format;
	}
}
