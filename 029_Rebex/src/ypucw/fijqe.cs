using System;

namespace ypucw
{
    /// <summary>
    /// Provides data for opened channels.
    /// </summary>
    public class fijqe : EventArgs
    {
        private readonly byte[] data;
        private readonly int channelId;

        /// <summary>
        /// Gets the data received on the channel.
        /// </summary>
        public byte[] tgkzd() => data;

        /// <summary>
        /// The number of bytes received on the channel.
        /// </summary>
        public int odxvc => data.Length;

        /// <summary>
        /// Gets the opened channel id.
        /// </summary>
        public int ortuc
        {
            get { return channelId; }
        }

        internal fijqe(int channelId, byte[] buffer, int offset, int count)
        {
            this.channelId = channelId;
            // The slice is copied so that the caller can reuse buffer after the event; Array.Copy
            // throws if offset and count go outside buffer.
            data = new byte[count];
            Array.Copy(buffer, offset, data, 0, count);
        }
    }
}
