using System;
using System.Threading;

namespace gjgit
{
    /// <summary>
    /// Describes one pending read: where plaintext goes, how completion is reported, and how long
    /// it may wait.
    /// </summary>
    internal class kltdp
    {
        private fdcts<byte> userBuffer;

        private kurkp<int> completionSource;

        private CancellationToken cancellationToken;

        private TimeSpan receiveTimeout;

        /// <summary>
        /// Initializes a new instance of the <see cref="kltdp" /> class.
        /// </summary>
        /// <param name="userBuffer">User buffer for incoming data plaintext.</param>
        /// <param name="tcs">TaskCompletionSource that signifies whether there is free space in <paramref name="userBuffer" /> for incoming application data.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <param name="receiveTimeout">The receive timeout. If not infinite, receiving time may not exceed this value.  When all data is received and <paramref name="tcs" /> is completed, this instance is no more used and may be disposed. Disposal is done by the source of this object based on the completion status of <paramref name="tcs" />.</param>
        public kltdp(fdcts<byte> userBuffer, kurkp<int> tcs, CancellationToken cancellationToken, TimeSpan receiveTimeout)
        {
            // Values are stored unchanged and never reassigned afterwards, since the setters are
            // private.
            this.gllav = userBuffer;
            this.mmcbk = tcs;
            this.auxgi = cancellationToken;
            this.fxxue = receiveTimeout;
        }

        /// <summary>
        /// Gets the user buffer for incoming data plaintext.
        /// </summary>
        /// <value>
        /// The buffer.
        /// </value>
        public fdcts<byte> gllav
        {
            get
            {
                return this.userBuffer;
            }

            private set
            {
                this.userBuffer = value;
            }
        }

        /// <summary>
        /// Gets the TaskCompletionSource that signifies whether there is free space in UserBuffer for incoming application data.
        /// </summary>
        public kurkp<int> mmcbk
        {
            get
            {
                return this.completionSource;
            }

            private set
            {
                this.completionSource = value;
            }
        }

        /// <summary>
        /// Gets the cancellation token.
        /// </summary>
        /// <value>
        /// The cancellation token.
        /// </value>
        public CancellationToken auxgi
        {
            get
            {
                return this.cancellationToken;
            }

            private set
            {
                this.cancellationToken = value;
            }
        }

        /// <summary>
        /// Gets the receive timeout.
        /// If not infinite recv time may not exceed this value.
        /// </summary>
        public TimeSpan fxxue
        {
            get
            {
                return this.receiveTimeout;
            }

            private set
            {
                this.receiveTimeout = value;
            }
        }
    }
}
