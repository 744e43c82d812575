/*
 * Disposable contract: ebxzc and async hujmd take a T0, mbdfh awaits one T0 with cancellation, and
 * mnmrd returns an array.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace egurq;

internal interface dvxzi<T0> : IDisposable
{
	void ebxzc(T0 item);

	Task hujmd(T0 item);

	Task<T0> mbdfh(CancellationToken cancellationToken);

	T0[] mnmrd();
}
