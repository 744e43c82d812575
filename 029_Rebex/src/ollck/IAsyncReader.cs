using System;
using System.Threading.Tasks;

namespace ollck;

/// <summary>
/// Asynchronous reads into a noeog buffer, with a second overload that takes a TimeSpan timeout.
/// </summary>
internal interface IAsyncReader : micwr, ytscy, IDisposable, IAsyncDisposable
{
	Task<int> ReadAsync(noeog buffer);

	Task<int> ReadAsync(noeog buffer, TimeSpan timeout);
}
