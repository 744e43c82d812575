using Rebex.Net;

namespace Rebex.Net
{
	/// <summary>
	/// Possible exception causes.
	/// </summary>
	public enum FtpExceptionStatus
	{
		// Summary:
		//     The remote service point could not be contacted at the transport level.
		ConnectFailure = 0,
		//
		// Summary:
		//     The connection was closed.
		ConnectionClosed = 1,
		//
		// Summary:
		//     A socket error occurred.
		SocketError = 2,
		//
		// Summary:
		//     The name resolver service could not resolve the host name.
		NameResolutionFailure = 3,
		//
		// Summary:
		//     The operation is pending.
		Pending = 4,
		//
		// Summary:
		//     The response received from the server was complete but indicated a protocol-level
		//     error.
		ProtocolError = 5,
		//
		// Summary:
		//     The name resolver service could not resolve the proxy host name.
		ProxyNameResolutionFailure = 6,
		//
		// Summary:
		//     A complete response was not received from the remote server.
		ReceiveFailure = 7,
		//
		// Summary:
		//     The operation was aborted.
		OperationAborted = 8,

		//
		// Summary:
		//     An exceptional error, which could not be classified to any other error type,
		//     occurred.
		UnclassifiableError = 9,
		//
		// Summary:
		//     An error occurred while sending a transport packet.
		SendFailure = 10,
		//
		// Summary:
		//     A server response received was not the appropriate response expected.
		ServerProtocolViolation = 11,
		//
		// Summary:
		//     No response was received during the time-out period for a request.
		Timeout = 12,
		//
		// Summary:
		//     An error occurred in an asynchronous operation.
		AsyncError = 13,
		//
		// Summary:
		//     The requested operation failed.
		OperationFailure = 14,
	}
}
