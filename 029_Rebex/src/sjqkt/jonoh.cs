/*
 * Disposable both synchronously and asynchronously; exposes a Task, hokwj, plus asynchronous
 * operations returning tbede, qeeue<TlsVersion> or nothing.
 */
using System;
using System.Threading.Tasks;
using Rebex.Net;

namespace sjqkt;

internal interface jonoh : IAsyncDisposable, IDisposable
{
	Task hokwj { get; }

	Task<tbede> wwffg();

	Task<qeeue<TlsVersion>> lrygd(lktbo p0);

	Task aszkp(qeeue<feozr> p0, sdolh p1);

	Task qeacb();
}
