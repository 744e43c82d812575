/*
 * Forwards reads and writes straight to a wrapped channel, while disposal, output finalization and
 * shutdown reach it only when the shared switch is off at the moment of the call. The switch is
 * read on each call, not fixed at construction, so its holder can turn it on before tearing down
 * this wrapper to keep the inner channel open.
 */
using System;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Rebex.Net.Servers
{
    using Rebex.Security.Certificates;
    using net.rebex.common;
    using Rebex.Net;
    using Rebex;

    // Wraps a transport channel and skips its cleanup while the suppress switch is on.
    internal class TlsTransportChannel_SuppressCleanup : ITransportChannel, IAsyncTransportChannel
    {
        private readonly ITransportChannel _innerChannel;
        /// <summary>
        /// Shared with the caller and checked on every call, so switching it later changes what
        /// Dispose and the async teardown methods do.
        /// </summary>
        private readonly DynamicSwitch _suppressCleanupSwitch;

        // Creates a new instance wrapping the specified inner channel.
        public TlsTransportChannel_SuppressCleanup(ITransportChannel innerChannel,
                                                   DynamicSwitch suppressCleanupSwitch)
        {
            if (innerChannel == null) throw new ArgumentNullException("innerChannel");
            if (suppressCleanupSwitch == null) throw new ArgumentNullException("suppressCleanupSwitch");
            _innerChannel = innerChannel;
            _suppressCleanupSwitch = suppressCleanupSwitch;
        }

        public void Dispose()
        {
            if (!_suppressCleanupSwitch.IsOn)
                _innerChannel.Dispose();
        }

        #region IAsyncTransportChannel

        public Task FinalizeOutputAsync()
        {
            if (!_suppressCleanupSwitch.IsOn)
                return _innerChannel.FinalizeOutputAsync();
            else
                return CommonTasks.CompletedTask;
        }

        public Task<int> WriteAsync(ArraySegment<byte> buffer)
        {
            // The switch never gates data traffic, so reads and writes keep working while cleanup
            // is suppressed.
            return _innerChannel.WriteAsync(buffer);
        }

        public Task<int> ReadAsync(ArraySegment<byte> buffer)
        {
            return _innerChannel.ReadAsync(buffer);
        }

        public Task ShutdownAsync()
        {
            if (!_suppressCleanupSwitch.IsOn)
                return _innerChannel.ShutdownAsync();
            else
                return CommonTasks.NoOpTask;
        }

        #endregion
    }
}
