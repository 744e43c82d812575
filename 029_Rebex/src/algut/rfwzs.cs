/*
 * Async-disposable; yxxan returns an nulfr from a bfmkx, an int, a movqa and a kipzp.
 */
using Rebex.Common;

namespace algut;

internal interface rfwzs : System.IAsyncDisposable
{
	nulfr yxxan(bfmkx p0, int p1, movqa p2, kipzp p3);
}
