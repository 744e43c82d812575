/*
 * Combines wlhxt, hjuaw and both disposal forms, with ArraySegment-based ReceiveAsync and
 * SendAsync, ShutdownAsync, and nxcvf returning qeeue<TlsVersion>.
 */
using System;
using System.Threading.Tasks;

namespace sjqkt;

internal interface ovyws : wlhxt, hjuaw, IDisposable, IAsyncDisposable
{
	Task obarg();

	Task<int> ReceiveAsync(ArraySegment<byte> buffer);

	Task<int> SendAsync(ArraySegment<byte> buffer);

	Task ShutdownAsync();

	Task<qeeue<Rebex.Net.TlsVersion>> nxcvf();

	Task nplem();
}
