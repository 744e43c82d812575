/*
 * Classifies terminal errors; the zero default is UnclassifiableError, so an unset status means
 * unclassified.
 */
namespace Rebex.TerminalEmulation
{
	public enum TerminalExceptionStatus : int
	{
		UnclassifiableError = 0,
		OperationFailure = 1,
		ReceivingError = 2,
		ProcessingError = 3,
		Timeout = 4,
		ProtocolError = 5,
		InternalError = 6,
		VirtualTerminalProtocolViolation = 7,
	}
}
