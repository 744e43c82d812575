namespace Rebex.Net
{
	/// <summary>
	/// Helper class for command SCP construction.
	/// </summary>
	internal enum ScpCommand : byte
	{
		/// <summary>
		/// No error, success.
		/// </summary>
		SetSuccess = 0,

		/// <summary>
		/// Non-fatal error.
		/// </summary>
		SetWarning = 1,

		/// <summary>
		/// Fatal error.
		/// </summary>
		SetFatalError = 2,

		/// <summary>
		/// Create file.
		/// </summary>
		CreateFile = 0x43,

		/// <summary>
		/// Create directory.
		/// </summary>
		CreateDirectory = 0x44,

		/// <summary>
		/// Terminate directory.
		/// </summary>
		FinishDirectory = 0x45,

		/// <summary>
		/// Set file&amp;folder timestamp.
		/// </summary>
		SetTime = 0x54,
	}
}
