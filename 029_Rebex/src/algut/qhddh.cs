using Rebex.Common;

namespace algut;

/// <summary>
/// Task-based layer over hoxsw. ymfgx and pfgod take an ArraySegment and return Task&lt;int&gt;,
/// and dkgxg wraps the same wltmd&lt;bkver&gt; result type that hoxsw.rbrlb returns.
/// </summary>
internal interface qhddh : hoxsw, exdgz, System.IDisposable, System.IAsyncDisposable
{
	System.Threading.Tasks.Task wndlr();

	System.Threading.Tasks.Task<int> ymfgx(System.ArraySegment<byte> p0);

	System.Threading.Tasks.Task<int> pfgod(System.ArraySegment<byte> p0);

	System.Threading.Tasks.Task xvqao();

	System.Threading.Tasks.Task<wltmd<bkver>> dkgxg();

	System.Threading.Tasks.Task ntokn();
}
