/*
 * Bundles a sender, a receiver, a handshake controller and an optional timer, and gives access to
 * them through properties. Each property calls zdpvz first, which calls hlyon.mtauv once the
 * object has been closed. Closing goes through hmgcd, which awaits each component's fjvuz in a
 * fixed order, disposes the timer and then sets the closed flag. Dispose runs the same async close
 * and blocks until it finishes.
 */
using uasit = System.Threading.Tasks.Task;
namespace idwzl
{
    internal class zegjc : dfofa, System.IDisposable
    {
        /// <summary>
        /// Set to true only after every step in hmgcd completes.
        /// </summary>
        private bool psvrq;
        private readonly rcyyr bgrju;
        private readonly wvbgl iibxn;
        private readonly edssb adake;
        private readonly System.IDisposable cdope;

        public rcyyr qbguy
        {
            get
            {
                zdpvz();
                return bgrju;
            }
        }

        public wvbgl jtxpe
        {
            get
            {
                zdpvz();
                return iibxn;
            }
        }

        public edssb beduw
        {
            get
            {
                zdpvz();
                return adake;
            }
        }

        public zegjc(rcyyr sender, wvbgl receiver, edssb handshakeController, System.IDisposable timer = null)
        {
            if (sender == null)
                throw new System.ArgumentNullException("sender");
            if (receiver == null)
                throw new System.ArgumentNullException("receiver");
            if (handshakeController == null)
                throw new System.ArgumentNullException("handshakeController");

            bgrju = sender;
            iibxn = receiver;
            adake = handshakeController;
            cdope = timer;
            psvrq = false;
        }

        [System.Diagnostics.DebuggerStepThrough]
        public async uasit fjvuz()
        {
            await hmgcd().ConfigureAwait(false);
        }

        public void Dispose()
        {
            // Blocks the calling thread until the async close finishes; GetResult rethrows the
            // original exception rather than an AggregateException.
            fjvuz().GetAwaiter().GetResult();
        }

        [System.Diagnostics.DebuggerStepThrough]
        protected virtual async uasit hmgcd()
        {
            // Each cast requires the component to implement dfofa, or it throws
            // InvalidCastException. If one close throws, the later components are not closed and
            // psvrq stays false.
            await ((dfofa)bgrju).fjvuz().ConfigureAwait(false);
            await ((dfofa)iibxn).fjvuz().ConfigureAwait(false);
            await ((dfofa)adake).fjvuz().ConfigureAwait(false);
            if (cdope != null)
                cdope.Dispose();
            psvrq = true;
        }

        protected virtual void zdpvz()
        {
            if (psvrq)
                hlyon.mtauv(base.GetType());
        }
    }
}
