using System;
using System.Threading.Tasks;

namespace xaaom
{
    internal static partial class nrrfx
    {
        /// <summary>
        /// Receives data from a connected peer in an asynchronous fashion.
        /// Returns only after buffer is completely filled or error occurs.
        /// </summary>
        /// <returns>A <see cref="Task"/> instance which represents asynchronous operation.</returns>
        public static async Task xyrhq(this gdsmg channel, pwmph<byte> buffer)
        {
            int remaining = buffer.hfiem;
            while (remaining > 0)
            {
                int len = await channel.ReceiveAsync((ArraySegment<byte>)buffer.hhzir(buffer.hfiem - remaining)).ConfigureAwait(false);
                if (len == 0)
                    throw new System.IO.EndOfStreamException();
                remaining -= len;
            }
        }
    }
}
