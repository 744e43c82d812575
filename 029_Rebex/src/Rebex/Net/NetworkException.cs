// Written from its callers (PortRange, which throws it when no port of the range can be bound).
using System;
using System.Net.Sockets;

namespace Rebex.Net
{
	/// <summary>
	/// Kind of a network failure.
	/// </summary>
	public enum NetworkError
	{
		Other = 0,
	}

	/// <summary>
	/// The exception thrown when a network operation fails.
	/// </summary>
	public class NetworkException : Exception
	{
		public NetworkException(string message, NetworkError error)
			: base(message)
		{
			Error = error;
		}

		/// <summary>
		/// A socket error: its message is kept and it stays the inner exception.
		/// </summary>
		public NetworkException(SocketException error)
			: base(error.Message, error)
		{
			Error = NetworkError.Other;
		}

		public NetworkError Error { get; }
	}
}
