namespace Rebex.Net
{
	using Rebex;
	using System;
	using System.Net.Sockets;

	/// <exclude/>
	/// <summary>
	/// An internal exception without a message.
	/// </summary>
	internal class FtpInterruptException : Exception
	{
		/// <summary>
		/// Carries the default message and no inner exception.
		/// </summary>
		public FtpInterruptException()
			: base()
		{
		}
	}
}
