/*
 * Async duplex contract that sends and receives over byte segments, shuts down and returns a
 * wrapped TlsVersion, with both sync and async disposal.
 */
using System.Threading.Tasks;

namespace jmfbx
{
    internal interface vqvlr : lgrqn, krnyt, System.IDisposable, System.IAsyncDisposable
    {
        Task qzgeq();
        Task<int> ReceiveAsync(System.ArraySegment<byte> buffer);
        Task<int> SendAsync(System.ArraySegment<byte> buffer);
        Task ShutdownAsync();
        Task<vxhiw<Rebex.Net.TlsVersion>> gbnjm();
        Task zvukt();
    }
}
