using System;
using System.Net.Sockets;

namespace ypucw
{
    /// <summary>
    /// Provides data for a request to open a forwarded connection on a <see cref="wzmwn"/>.
    /// </summary>
    public class lrmaw : EventArgs
    {
        private wzmwn ftqxx;
        private hfefu yttnt;
        private tvxys rhbwd;
        private Nullable<bool> umcsd;

        /// <summary>
        /// Provides additional data about the forwarded connection.
        /// </summary>
        public tvxys iulmf
        {
            get { return rhbwd; }
            private set { rhbwd = value; }
        }

        internal Nullable<bool> nrdzq
        {
            get { return umcsd; }
            private set { umcsd = value; }
        }

        /// <summary>
        /// Accepts the connection request for port forwarding.
        /// </summary>
        /// <returns>A <see cref="ubxpy"/> for communicating over the forwarded connection.</returns> 
        public ubxpy agzyc()
        {
            // Passes 131072 (128 × 1024) on as the value for p0.
            return uedsz(131072);
        }

        internal ubxpy uedsz(int p0)
        {
            // Each request is resolved only once; a second accept or reject throws, whatever the
            // first one was.
            if (nrdzq != null)
            {
                throw new InvalidOperationException("The connection was resolved.");
            }
            // Marked as accepted before the transport call, so if that call throws the request
            // still counts as resolved.
            nrdzq = new Nullable<bool>(true);

            return ftqxx.gosez(yttnt, p0);
        }

        /// <summary>
        /// Rejects the connection request for port forwarding.
        /// </summary>
        public void hfcgf()
        {
            if (nrdzq != null)
            {
                throw new InvalidOperationException("The connection was resolved.");
            }
            // Marked as rejected before the transport is told, for the same once-only rule.
            nrdzq = new Nullable<bool>(false);

            ftqxx.liqax(yttnt);
        }

        /// <summary>
        /// All three arguments are stored as given; the request is still unresolved.
        /// </summary>
        internal lrmaw(wzmwn p0, tvxys p1, hfefu p2)
        {
            ftqxx = p0;
            iulmf = p1;
            yttnt = p2;
        }
    }
}
