using System;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace rumfr
{
	/// <summary>
	/// Disposable both with and without await. hippr exposes a Task that callers can await, and
	/// xxjqw takes an xfjia&lt;ngfzj&gt; and an hletn.
	/// </summary>
	internal interface tueko : IAsyncDisposable, IDisposable
	{
		Task hippr { get; }

		Task<sabzy> hcyjc();

		Task<xfjia<urydb>> tpxkd(aewsg p0);

		Task xxjqw(xfjia<ngfzj> p0, hletn p1);

		Task xjarw();
	}
}
