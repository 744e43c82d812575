/*
 * Why a connection closed; None is 0 and is the default.
 */
namespace ollck;

internal enum CloseReason
{
	None,

	Normal,

	Timeout,

	Aborted,

	Error,

	Disposed
}
