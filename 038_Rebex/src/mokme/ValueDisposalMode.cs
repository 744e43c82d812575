/*
 * Lists two modes, DisposeValue and CloseSource, for handling a value's disposal.
 */
namespace mokme
{
	internal enum ValueDisposalMode
	{
		DisposeValue,

		CloseSource,
	}
}
