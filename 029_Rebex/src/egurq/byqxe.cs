/*
 * An interface extending seven bases, including IDisposable and IAsyncDisposable, that adds
 * task-returning members and an int property.
 */
using System;
using System.Threading.Tasks;

namespace egurq
{
	internal interface byqxe : amuib, nffjl, khlvh, IDisposable, IAsyncDisposable, amtoj, zwxnv
	{
		int dwmgx { get; }

		amuib lykel { get; }

		Task ztqxz { get; }

		Task<rfkgx> swwhj { get; }

		Task<rjtbw<wrhjt>> morvp(mtyao p0);

		Task diqlz();
	}
}
