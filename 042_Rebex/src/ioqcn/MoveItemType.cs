namespace ioqcn
{
	/// <summary>
	/// Represents an operation for moving items to a new location.
	/// </summary>
	internal class MoveItemType : MoveCopyItemType
	{
		/// <summary>
		/// Only the type tells a move from a copy.
		/// </summary>
		public MoveItemType() : base()
		{
		}
	}
}
