/*
 * Runs a non-null callback on the first Dispose only: Interlocked.Exchange clears it atomically,
 * so repeated or concurrent Dispose calls skip it.
 */
using System;
using System.Threading;

namespace przdo {
    internal sealed class dxshm : IDisposable {
        private Action action;

        public dxshm(Action action) {
            if (action == null) {
                throw new ArgumentNullException(bg.ck(17955));
            }
            this.action = action;
        }

        public void Dispose() {
            var pending = Interlocked.Exchange<Action>(ref action, null);
            if (pending != null) {
                pending();
            }
        }
    }
}
