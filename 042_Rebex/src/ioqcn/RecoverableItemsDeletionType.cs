namespace ioqcn
{
	/// <summary>
	/// Represents an operation for recoverable items deletion.
	/// </summary>
	internal class RecoverableItemsDeletionType
	{
		/// <summary>
		/// Raw string value.
		/// </summary>
		public string Value;
	}
}
