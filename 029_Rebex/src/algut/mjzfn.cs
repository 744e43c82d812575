/*
 * Adds two methods that each take an ArraySegment of bytes and return mgtts<int>.
 */
using Rebex.Common;

namespace algut;

internal interface mjzfn : bfmkx, hrgee, rlkot, System.IDisposable, System.IAsyncDisposable, jozhk
{
	mgtts<int> nqcdl(System.ArraySegment<byte> p0);

	mgtts<int> tlpsl(System.ArraySegment<byte> p0);
}
