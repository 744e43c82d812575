using System;

namespace ypucw
{
    /// <summary>
    /// Provides data for opened channels.
    /// </summary>
    public class fijqe : EventArgs
    {
        private readonly byte[] fvjhm;
        private readonly int kredy;

        /// <summary>
        /// Gets the data received on the channel.
        /// </summary>
        public byte[] tgkzd() => fvjhm;

        /// <summary>
        /// The number of bytes received on the channel.
        /// </summary>
        public int odxvc => fvjhm.Length;

        /// <summary>
        /// Gets the opened channel id.
        /// </summary>
        public int ortuc
        {
            get { return kredy; }
        }

        internal fijqe(int p0, byte[] p1, int p2, int p3)
        {
            kredy = p0;
            // The slice is copied so that the caller can reuse p1 after the event; Array.Copy
            // throws if p2 and p3 go outside p1.
            fvjhm = new byte[p3];
            Array.Copy(p1, p2, fvjhm, 0, p3);
        }
    }
}
