/*
 * Exit causes, int-backed by default; 3 is skipped between Error 2 and ProtocolError 4.
 */
namespace ccwsx
{
	internal enum ExitReason
	{
		Regular = 0,
		EndOrReset = 1,
		Error = 2,
		ProtocolError = 4
	}
}
