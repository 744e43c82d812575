/*
 * Wraps another ycqpc and forwards every call to it, except that Dispose, berpp and ntqxf reach it
 * only while the switch's tilpu is false. The flag is read on each call, so a later change takes
 * effect at once.
 */
using System;
using System.Threading.Tasks;

namespace ppcvu
{
    class fyuyv : ycqpc
    {
        private readonly ycqpc innerChannel;

        private readonly ioyyv suppressCleanupSwitch;

        public fyuyv(ycqpc innerChannel, ioyyv suppressCleanupSwitch)
        {
            // Null for either argument throws before any field is set.
            if (innerChannel == null) { throw new ArgumentNullException(nameof(innerChannel)); }
            if (suppressCleanupSwitch == null) { throw new ArgumentNullException(nameof(suppressCleanupSwitch)); }
            this.innerChannel = innerChannel;
            this.suppressCleanupSwitch = suppressCleanupSwitch;
        }

        public void Dispose()
        {
            if (!this.suppressCleanupSwitch.tilpu)
            {
                this.innerChannel.Dispose();
            }
        }

        public Task berpp()
        {
            if (!this.suppressCleanupSwitch.tilpu)
            {
                return this.innerChannel.berpp();
            }
            // When tilpu is set, the inner berpp is skipped and vgdgp.uamgo is returned instead.
            return vgdgp.uamgo;
        }

        /// <summary>
        /// ssltm and kmlhk ignore the switch and always reach the inner channel.
        /// </summary>
        public Task<int> ssltm(ArraySegment<byte> p0) => this.innerChannel.ssltm(p0);

        public Task<int> kmlhk(ArraySegment<byte> p0) => this.innerChannel.kmlhk(p0);

        public Task ntqxf()
        {
            if (!this.suppressCleanupSwitch.tilpu)
            {
                return this.innerChannel.ntqxf();
            }
            return vgdgp.opver;
        }
    }
}
