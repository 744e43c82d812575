namespace Rebex
{
	/// <summary>
	/// Result of asking the remote host whether a command is available; NotSupported means the
	/// check cannot be made.
	/// </summary>
	internal enum CommandAvailabilityState
	{
		/// <summary>Given command is unavailable on remote host (i.e. answer to the query was negative).</summary>
		No,
		/// <summary>Given command is available on remote host (i.e. answer to the query was positive).</summary>
		Yes,
		/// <summary>Availability of given command has not been determined yet.</summary>
		Unknown,
		/// <summary>Given command is not supported by current detection implementation.</summary>
		NotSupported
	}
}
