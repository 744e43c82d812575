using System;
using System.Threading;
using System.Threading.Tasks;

namespace xaaom
{
    internal static partial class nrrfx
    {
        /// <summary>
        /// Sends all the data to a connected peer.
        /// </summary>
        /// <returns>A <see cref="Task"/> instance which represents asynchronous operation.</returns>
        private static async Task SendAllAsync(ghmev channel, pwmph<byte> data, CancellationToken cancellationToken)
        {
            // Loops while dupor is false, so a pwmph that already has dupor set sends nothing.
            while (!data.dupor)
            {
                // Cancellation is checked only between sends. A send already in progress is not
                // interrupted here.
                cancellationToken.ThrowIfCancellationRequested();
                int bytesSent = await channel.SendAsync((ArraySegment<byte>)data).ConfigureAwait(false);
                data = data.hhzir(bytesSent);
            }
        }
    }
}
