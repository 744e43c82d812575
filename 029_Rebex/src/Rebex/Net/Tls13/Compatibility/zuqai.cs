/*
 * Wraps an ldqbu channel so that reads are served first from a byte buffer given at construction
 * and reach the wrapped channel only afterwards. Sends are dropped and reported as fully sent
 * while sendGuard.brevr returns true, and are forwarded otherwise. Disposal and shutdown go
 * straight to the wrapped channel. That channel must also implement IDisposable, IAsyncDisposable,
 * wuchm and lxlvj for the casts to succeed.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Rebex.Net.Tls13.Compatibility
{
    internal class zuqai : ldqbu, wuchm, bbfvr, IDisposable, IAsyncDisposable, lxlvj
    {
        private readonly ldqbu realChannel;
        [mnult]
        private cvgth<byte> dataToReceive;
        private readonly coxsv sendGuard;

        public zuqai(ldqbu realChannel, cvgth<byte> dataToReceive)
        {
            if (realChannel == null)
            {
                throw new ArgumentNullException(nameof(realChannel));
            }

            this.realChannel = realChannel;
            this.dataToReceive = dataToReceive;
            sendGuard = new coxsv();
        }

        #region Implementation of IDisposable

        public void Dispose()
        {
            ((IDisposable)realChannel).Dispose();
        }

        #endregion

        #region Implementation of IAsyncDisposable

        public ValueTask DisposeAsync()
        {
            return ((IAsyncDisposable)realChannel).DisposeAsync();
        }

        #endregion

        #region Implementation of ldqbu

        public bool qvrqn()
        {
            return sendGuard.brevr();
        }

        /// <summary>
        /// A zero-length request completes with gqagr.isqeb and touches neither source. A read is
        /// served from one source only. Example: with 10 buffered bytes and a 16-byte request, 10
        /// bytes are returned. With 10 buffered bytes and a 4-byte request, 4 are copied and 6
        /// remain. Once dataToReceive.fezlr holds, reads go to the wrapped channel.
        /// </summary>
        public Task<int> ReceiveAsync(ArraySegment<byte> data)
        {
            if (data.Count == 0)
            {
                return gqagr.isqeb;
            }

            if (dataToReceive.fezlr)
            {
                return ((lxlvj)realChannel).ReceiveAsync(data);
            }

            int receivedDataLength = Math.Min(dataToReceive.adlty, data.Count);
            dataToReceive.limuo(0, receivedDataLength).qhwgt((cvgth<byte>)data);
            dataToReceive = dataToReceive.mwpig(receivedDataLength);
            return gqagr.drvbc<int>(receivedDataLength);
        }

        /// <summary>
        /// While qvrqn holds, the bytes are written nowhere, yet data.Count is returned as if all
        /// were sent.
        /// </summary>
        public Task<int> SendAsync(ArraySegment<byte> data)
        {
            if (!qvrqn())
            {
                return ((wuchm)realChannel).SendAsync(data);
            }

            return gqagr.drvbc<int>(data.Count);
        }

        public Task ShutdownAsync()
        {
            return ((wuchm)realChannel).ShutdownAsync();
        }

        #endregion
    }
}
