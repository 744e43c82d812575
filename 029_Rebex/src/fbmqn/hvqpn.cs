/*
 * Passes reads and writes straight to the wrapped channel, while Dispose, duklh and tnhmh check
 * the switch's dstsf flag on every call and skip the inner channel when it is set, so changing the
 * flag after construction takes effect at once.
 */
using System;
using System.Threading.Tasks;

namespace fbmqn
{
    // Wraps a channel and passes reads and writes through, but skips closing and disposing it
    // while the suppress-cleanup switch is set.
    internal class hvqpn : dsoxa, tfisp, jiool, IDisposable, bbhnw, yqwfo
    {
        readonly dsoxa innerChannel;
        readonly njpiv suppressCleanupSwitch;
        public hvqpn(dsoxa innerChannel, njpiv suppressCleanupSwitch)
        {
            // Rejecting nulls here means no later call needs its own null check.
            if (innerChannel == null) throw new ArgumentNullException("innerChannel");
            if (suppressCleanupSwitch == null) throw new ArgumentNullException("suppressCleanupSwitch");

            this.innerChannel = innerChannel;
            this.suppressCleanupSwitch = suppressCleanupSwitch;
        }
        public void Dispose()
        {
            if (suppressCleanupSwitch.dstsf) return;

            innerChannel.Dispose();
        }

        public Task duklh()
        {
            // Returns ubwpe.hbipu without calling the inner channel.
            if (suppressCleanupSwitch.dstsf) return ubwpe.hbipu;

            return innerChannel.duklh();
        }

        public Task<int> ssfzr(ArraySegment<byte> buffer)
        {
            return innerChannel.ssfzr(buffer);
        }

        public Task tnhmh()
        {
            // Returns ubwpe.gufnm here, a different field than duklh returns.
            if (suppressCleanupSwitch.dstsf) return ubwpe.gufnm;

            return innerChannel.tnhmh();
        }

        /// <summary>
        /// Not gated by the switch.
        /// </summary>
        public Task<int> grcik(ArraySegment<byte> buffer)
        {
            return innerChannel.grcik(buffer);
        }
    }
}
