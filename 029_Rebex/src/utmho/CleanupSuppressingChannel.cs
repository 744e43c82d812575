/*
 * Wraps another xfgdd channel: ljrwj and rjyuz always pass straight through, while Dispose, wrhzd
 * and zduml skip the inner channel whenever the switch's fzpsl is true, which is checked on every
 * call.
 */
using System;
using System.Threading.Tasks;

namespace utmho {
    internal class CleanupSuppressingChannel : xfgdd {
        private readonly xfgdd innerChannel;

        private readonly hzjek suppressCleanupSwitch;
        
        /// <summary>
        /// The switch is kept by reference, so whoever else holds it controls suppression.
        /// </summary>
        public CleanupSuppressingChannel(xfgdd innerChannel, hzjek suppressCleanupSwitch) {
            if (innerChannel == null) throw new ArgumentNullException("innerChannel");
            if (suppressCleanupSwitch == null) throw new ArgumentNullException("suppressCleanupSwitch");
            this.innerChannel = innerChannel;
            this.suppressCleanupSwitch = suppressCleanupSwitch;
        }

        public void Dispose() {
            if (suppressCleanupSwitch.fzpsl) return;
            innerChannel.Dispose();
        }

        public Task wrhzd() {
            // While suppressed, a ready-made task from shsoi stands in for the inner call.
            if (suppressCleanupSwitch.fzpsl) return shsoi.mympl;
            return innerChannel.wrhzd();
        }

        public Task<int> ljrwj(ArraySegment<byte> p0) {
            return innerChannel.ljrwj(p0);
        }
        public Task<int> rjyuz(ArraySegment<byte> p0) {
            return innerChannel.rjyuz(p0);
        }

        public Task zduml() {
            if (suppressCleanupSwitch.fzpsl) return shsoi.ikzwa;
            return innerChannel.zduml();
        }
    }
}
