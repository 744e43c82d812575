namespace FileSystemModel
{
	/// <summary>
	/// Explicit values keep Info as the zero default and let kinds be compared or stored as
	/// numbers.
	/// </summary>
	internal enum LogEntryKind
	{
		/// <summary>
		/// Information.
		/// </summary>
		Info = 0,

		/// <summary>
		/// Command.
		/// </summary>
		Command = 1,

		/// <summary>
		/// Response.
		/// </summary>
		Response = 2
	}
}
