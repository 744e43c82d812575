/*
 * Composite disposable contract that adds two int-returning tasks on lgwal, one of which also
 * takes a TimeSpan.
 */
using System;
using System.Threading.Tasks;

namespace telvetec;

interface weovz : cppyi, mxiyh, IDisposable, IAsyncDisposable
{
	Task<int> pgzfy(lgwal p0);
	Task<int> wuccb(lgwal p0, TimeSpan p1);
}
