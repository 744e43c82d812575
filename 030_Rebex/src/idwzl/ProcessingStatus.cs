namespace idwzl
{
	/// <summary>
	/// Processing status. AwaitingTimeout means processing is still pending even though no new data
	/// has arrived.
	/// </summary>
	internal enum ProcessingStatus
	{
		/// <summary>
		/// No data need to be processed.
		/// </summary>
		NoData = 0,

		/// <summary>
		/// Data left need to be processed.
		/// </summary>
		DataPending = 1,

		/// <summary>
		/// No new data, but parser waits for timeout.
		/// </summary>
		AwaitingTimeout = 2,
	}
}
