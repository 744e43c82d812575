namespace Rebex.Net
{
	using Rebex;
	using System;
	using System.Net.Sockets;

	/// <exclude/>
	/// <summary>
	/// An internal exception that wraps another exception and keeps its message.
	/// </summary>
	internal class FtpWrappedException : Exception
	{
		/// <summary>
		/// Copies the inner exception's message, so innerException must not be null.
		/// </summary>
		public FtpWrappedException(Exception innerException)
			: base(innerException.Message, innerException)
		{
		}
	}
}
