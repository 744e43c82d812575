#region Using
#endregion

#region File Transfer
#region File Transfer Exceptions

namespace idwzl
{
	/// <summary>
	/// Holds various exception messages for file transfers.
	/// </summary>
	internal static class TransferMessages
	{
		/// <summary>
		/// File transfer is already finished.
		/// </summary>
		public const string AlreadyFinished = "File transfer is already finished.";

		/// <summary>
		/// File transfer was cancelled.
		/// </summary>
		public const string Cancelled = "The file transfer was cancelled.";

		/// <summary>
		/// Remote sender closed the connection.
		/// </summary>
		public const string SenderClosed = "Remote sender closed the connection.";

		/// <summary>
		/// Remote receiver closed the connection.
		/// </summary>
		public const string ReceiverClosed = "Remote receiver closed the connection.";
	}
}
#endregion File Transfer Exceptions
#endregion File Transfer
