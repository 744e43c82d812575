/*
 * Presents an SshChannel as an asynchronous stream with its own id taken from szyfq.xbmnc.
 * ReceiveAsync, SendAsync and ShutdownAsync pass the segment's array, offset and count to the
 * channel calls iaepk, ueewq and xshwa through phnlj helpers, and DisposeAsync runs Dispose the
 * same way. Dispose logs the tunnel closing and disposes the channel, while the lmvly.drhzz member
 * does nothing.
 */
using System;
using System.Threading.Tasks;
using Rebex;
using Rebex.Net;

namespace ioqcn
{
    internal class wnejz : ncpmc, yilvw, mmbnj, IDisposable, IAsyncDisposable, bfdwt, lmvly
    {
        public int lhjzz => id;

        private readonly Ssh ssh;
        private readonly SshChannel channel;
        private readonly int id;

        public wnejz(Ssh ssh, SshChannel channel)
        {
            this.ssh = ssh;
            this.channel = channel;
            id = szyfq.xbmnc();
        }

        public void Dispose()
        {
            ssh.pcamg(LogLevel.Info, "SSH", "Closing tunnel {0} (SOCKS5).", new object[] { id });
            channel.Dispose();
        }

        public async ValueTask DisposeAsync()
        {
            await phnlj.odndr(DisposeSync).ConfigureAwait(false);
        }

        public Task<int> ReceiveAsync(ArraySegment<byte> data) => phnlj.wmnte<int>(() => channel.iaepk(data.Array, data.Offset, data.Count));

        public Task<int> SendAsync(ArraySegment<byte> data) => phnlj.wmnte<int>(() => channel.ueewq(data.Array, data.Offset, data.Count));

        public Task ShutdownAsync() => phnlj.odndr(() => channel.xshwa());

        void lmvly.drhzz() { }

        private void DisposeSync() => Dispose();
    }
}
