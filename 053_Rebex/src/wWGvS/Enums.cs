namespace wWGvS
{
	/// <summary>
	/// Kind of a log entry.
	/// </summary>
	internal enum LogEntryKind
	{
		/// <summary>
		/// Used by the logging calls in Pop3Socket, which pass Info.
		/// </summary>
		Info = 0,
		Command = 1,
		Response = 2,
	}

	/// <summary>
	/// Support state of a server feature.
	/// </summary>
	internal enum SupportStatus
	{
		/// <summary>
		/// Unlike YesNoUnknown, this has a separate NotSupported value.
		/// </summary>
		No = 0,
		Yes = 1,
		Unknown = 2,
		NotSupported = 3,
	}

	/// <summary>
	/// Three-state answer.
	/// </summary>
	internal enum YesNoUnknown
	{
		No = 0,
		Yes = 1,
		Unknown = 2,
	}
}
