using System;

namespace Rebex.Net
{
	// This exception is thrown when the connection is closed unexpectedly.

	/// <summary>Thrown when the connection is closed unexpectedly</summary>
	internal class FtpConnectionClosedException : Exception
	{
		/// <summary>Creates new FtpConnectionClosedException</summary>
		public FtpConnectionClosedException()
		{
		}
	}
}
