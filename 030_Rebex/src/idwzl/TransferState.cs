namespace idwzl
{
	/// <summary>
	/// Lifecycle of a file transfer, which moves from NotStarted to InProgress to Completed.
	/// </summary>
	internal enum TransferState
	{
		/// <summary>
		/// File transfer is not running yet.
		/// </summary>
		NotStarted = 0,
		/// <summary>
		/// File transfer is in progress.
		/// </summary>
		InProgress = 1,
		/// <summary>
		/// File transfer is completed.
		/// </summary>
		Completed = 2,
	}
}
