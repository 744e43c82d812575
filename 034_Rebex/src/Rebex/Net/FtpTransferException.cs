using System;

namespace Rebex.Net
{
	/// <summary>
	/// An exception thrown when a transfer fails.
	/// </summary>
	internal class FtpTransferException : Exception
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="FtpTransferException" /> class.
		/// </summary>
		/// <param name="inner">Inner exception of this exception.</param>
		public FtpTransferException(Exception inner)
			: base(inner.Message, inner)
		{
		}
	}
}
