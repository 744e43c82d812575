/*
 * Stream that waits for a WaitKind condition, optionally with a timeout, yielding an int.
 */
using System;
using System.Threading.Tasks;

using xaaom;

namespace xaaom
{
	internal interface IWaitableStream : gdsmg, wvtvj, IDisposable, IAsyncDisposable
	{
		Task<int> WaitAsync(WaitKind kind);

		Task<int> WaitAsync(WaitKind kind, TimeSpan timeout);
	}
}
