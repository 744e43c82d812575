namespace ioqcn
{
	/// <summary>
	/// Represents an operation for retrieving the items from given folder.
	/// </summary>
	internal class FindItemType : pyhvi
	{
		public oxtsb[] Filters;

		public xqcyd Traversal;

		public djauz Grouping;

		/// <summary>
		/// Grouping is used only when GroupingSpecified is true; IncludeDeleted works the same way.
		/// </summary>
		public bool GroupingSpecified;

		public noavc Shape;

		public bool IncludeDeleted;

		public bool IncludeDeletedSpecified;

		public bool IsAssociated;
	}
}
