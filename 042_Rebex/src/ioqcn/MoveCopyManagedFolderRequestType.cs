namespace ioqcn
{
	/// <summary>
	/// Represents an operation for copying or moving managed items to a new managed folder.
	/// </summary>
	internal class MoveCopyManagedFolderRequestType : pyhvi
	{
		public ielem[] ItemIds;

		public xqcyd DisposalType;

		/// <summary>
		/// DisposalType is ignored unless DisposalTypeSpecified is true.
		/// </summary>
		public bool DisposalTypeSpecified;
	}
}
