// Written from its callers (the proxy and TLS sockets that throw it, the HTTP session classes that read its Status);
// 052's ProxySocket.cs held a copy with the message-only constructors, which stand here now.
using System;
using System.Net.Sockets;

namespace Rebex.Net
{
	/// <summary>
	/// Why a connection through a proxy failed.
	/// </summary>
	public enum ProxySocketExceptionStatus
	{
		UnclassifiableError = 0,
		NameResolutionFailure = 1,
		ProxyNameResolutionFailure = 2,
		ConnectFailure = 3,
		ReceiveFailure = 4,
		SendRetryTimeout = 5,
		ConnectionClosed = 6,
		ServerProtocolViolation = 7,
		Timeout = 8,
	}

	/// <summary>
	/// The exception thrown when a connection through a proxy fails.
	/// </summary>
	public class ProxySocketException : Exception
	{
		private readonly ProxySocketExceptionStatus _status;

		public ProxySocketException(string message, ProxySocketExceptionStatus status)
			: this(message, status, null)
		{
		}

		/// <summary>
		/// An error of no particular kind (052's proxy sockets throw these forms).
		/// </summary>
		public ProxySocketException(string message)
			: this(message, ProxySocketExceptionStatus.UnclassifiableError, null)
		{
		}

		public ProxySocketException(string message, Exception innerException)
			: this(message, ProxySocketExceptionStatus.UnclassifiableError, innerException)
		{
		}

		public ProxySocketException(string message, ProxySocketExceptionStatus status, Exception innerException)
			: base(message, innerException)
		{
			_status = status;
		}

		/// <summary>
		/// A socket error that has no proxy-specific kind: its message is kept and it stays the inner exception.
		/// </summary>
		public ProxySocketException(SocketException error)
			: this(error.Message, ProxySocketExceptionStatus.UnclassifiableError, error)
		{
		}

		public ProxySocketExceptionStatus Status
		{
			get { return _status; }
		}
	}
}
