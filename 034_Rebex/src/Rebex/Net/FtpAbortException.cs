using System;

namespace Rebex.Net
{
	/// <summary>
	/// An exception thrown when a transfer abortion is requested by the user.
	/// </summary>
	internal class FtpAbortException : Exception
	{
		/// <summary>
		/// Carries no message; only its type signals the user abort.
		/// </summary>
		public FtpAbortException()
		{
		}
	}
}
