/*
 * Outcome code; the default value 0 is None, neither Success nor Failure.
 */
namespace isowr;

internal enum ResultCode
{
	None = 0,

	Success = 1,

	Failure = 2
}
