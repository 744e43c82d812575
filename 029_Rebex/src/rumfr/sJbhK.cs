/*
 * mhjpu takes a remote EndPoint and a CancellationToken and returns a uwqvt.
 */
using System.Diagnostics.CodeAnalysis;
using System.Threading;

namespace rumfr
{
	internal delegate uwqvt mhjpu(System.Net.EndPoint remoteEndPoint, System.Threading.CancellationToken ct);
}
