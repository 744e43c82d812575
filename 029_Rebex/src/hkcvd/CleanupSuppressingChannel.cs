/*
 * Wraps another channel, passing amcra and xbvan straight through, while Dispose, xafts and nudxn
 * reach the inner channel only when the switch's dvemx flag is false. The flag is read on every
 * call, so changing it later changes what the following calls do.
 */
using System;
using System.Threading.Tasks;
namespace hkcvd
{
    internal class CleanupSuppressingChannel : qsyda, jlmsm, fdywx, IDisposable, kovza, mzgey
    {
        private readonly qsyda innerChannel;
        private readonly spfch suppressCleanupSwitch;
        /// <summary>
        /// Both arguments are required, and a null argument throws ArgumentNullException before any
        /// field is set.
        /// </summary>
        public CleanupSuppressingChannel(qsyda innerChannel, spfch suppressCleanupSwitch)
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
            // When dvemx is true, this call does not dispose the inner channel.
            if (suppressCleanupSwitch.dvemx)
            {
                return;
            }
            innerChannel.Dispose();
        }
        public Task xafts()
        {
            if (!suppressCleanupSwitch.dvemx)
            {
                return innerChannel.xafts();
            }
            // When suppressed, the task in wmoru.sgyly is returned and the inner channel is not
            // called.
            return wmoru.sgyly;
        }
        public Task<int> amcra(ArraySegment<byte> p0)
        {
            return innerChannel.amcra(p0);
        }
        public Task<int> xbvan(ArraySegment<byte> p0)
        {
            return innerChannel.xbvan(p0);
        }
        public Task nudxn()
        {
            if (!suppressCleanupSwitch.dvemx)
            {
                return innerChannel.nudxn();
            }
            // When suppressed, wmoru.fwfbw is returned instead of calling the inner nudxn.
            return wmoru.fwfbw;
        }
    }
}
