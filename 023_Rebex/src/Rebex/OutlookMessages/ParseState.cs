/*
 * Declares four parse states numbered 0 to 3; State0 is the default.
 */
namespace Rebex.OutlookMessages
{
	internal enum ParseState
	{
		State0,
		State1,
		State2,
		State3
	}
}
