/*
 * Wraps another channel and forwards every call to it, except that Dispose, wyyek and xwvmj do
 * nothing on the inner channel while the shared switch's mortd flag is true. The flag is read on
 * each call rather than captured at construction, so changing it later changes how this same
 * wrapper behaves.
 */
using System;
using System.Threading.Tasks;

namespace bbttu
{
    internal class CleanupSuppressingChannel : unnbc, juuai, uabmv, IDisposable, bgooz, mjxjm
    {
        private readonly unnbc innerChannel;
        private readonly hjvco suppressCleanupSwitch;

        public CleanupSuppressingChannel(unnbc innerChannel, hjvco suppressCleanupSwitch)
        {
            if (innerChannel == null)
            {
                throw new ArgumentNullException("innerChannel");
            }

            if (suppressCleanupSwitch == null)
            {
                throw new ArgumentNullException("suppressCleanupSwitch");
            }

            this.innerChannel = innerChannel;
            this.suppressCleanupSwitch = suppressCleanupSwitch;
        }

        public void Dispose()
        {
            // When mortd is true nothing is released here, so the inner channel is left for other
            // code to dispose.
            if (suppressCleanupSwitch.mortd)
            {
                return;
            }

            innerChannel.Dispose();
        }

        public Task wyyek()
        {
            if (!suppressCleanupSwitch.mortd)
            {
                return innerChannel.wyyek();
            }

            return rglfm.iajbv;
        }

        /// <summary>
        /// dahbr and ejvle ignore the switch and always reach the inner channel.
        /// </summary>
        public Task<int> dahbr(ArraySegment<byte> p0)
        {
            return innerChannel.dahbr(p0);
        }

        public Task<int> ejvle(ArraySegment<byte> p0)
        {
            return innerChannel.ejvle(p0);
        }

        public Task xwvmj()
        {
            if (!suppressCleanupSwitch.mortd)
            {
                return innerChannel.xwvmj();
            }

            return rglfm.txcgt;
        }
    }
}
