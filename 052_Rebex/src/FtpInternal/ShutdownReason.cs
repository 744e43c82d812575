/*
 * Reasons a connection is shut down, numbered 1 to 12, so the zero value names no reason.
 */
namespace FtpInternal
{
	enum ShutdownReason {
		Disposing = 1,
		ControlConnectionClosed = 2,
		SocketFailure = 3,
		Error = 4,
		Disconnect = 5,
		AbortFailed = 6,
		ErrorStartingData = 7,
		BlockModeShutdown = 8,
		DisposingData = 9,
		PrematureResponse = 10,
		UnexpectedResponse = 11,
		ErrorResponse = 12
	}
}
