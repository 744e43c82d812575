namespace ioqcn
{
	/// <summary>
	/// Represents an operation for copying items to a new location.
	/// </summary>
	internal class CopyItemType : MoveCopyItemType
	{
		/// <summary>
		/// Only the type tells a copy from a move.
		/// </summary>
		public CopyItemType() : base()
		{
		}
	}
}
