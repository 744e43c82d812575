namespace Rebex.Net
{
	/// <summary>
	/// Determines the type of an SFTP error.
	/// </summary>
	public enum SftpErrorCode : int
	{
		/// <summary>
		/// Unknown error.
		/// Can mean any error that doesn't fall into any other category.
		/// </summary>
		UnknownError	= 0,
		/// <summary>
		/// End of file reached.
		/// </summary>
		EndOfFile		= 1,
		/// <summary>
		/// File does not exist.
		/// </summary>
		NoSuchFile		= 2,
		/// <summary>
		/// No permission.
		/// </summary>
		PermissionDenied= 3,
		/// <summary>
		/// General failure.
		/// </summary>
		Failure			= 4,
		/// <summary>
		/// Garbage in the connection stream.
		/// </summary>
		BadMessage		= 5,
		/// <summary>
		/// Connection required.
		/// </summary>
		NoConnection	= 6,
		/// <summary>
		/// Connection lost.
		/// </summary>
		ConnectionLost	= 7,
		/// <summary>
		/// Operation is not supported on the server.
		/// </summary>
		UnsupportedOperation = 8,
	}
}
