using System;

namespace blqzs {
    /// <summary>
    /// Provides data for the event that is raised when a download is requested.
    /// </summary>
    public class DownloadRequestedEventArgs: EventArgs {
        private readonly xnjcj session;
        private readonly prdtx client;
        private readonly vklbn path;
        private readonly long offset;
        private readonly bool isFirstRead;

        /// <summary>
        /// Gets the downloading session.
        /// </summary>
        public xnjcj Session { get { return session; } }

        /// <summary>
        /// Gets sanitized path of the requested file.
        /// </summary>
        public string Path { get { return path.pixyy; } }

        /// <summary>
        /// Gets the local physical path of the requested file.
        /// </summary>
        public string FullPath { get { return path.qhehp; } }

        /// <summary>
        /// Gets additional information about the client.
        /// May be null for a server not using the client-server terminology.
        /// </summary>
        public prdtx Client { get { return client; } }

        /// <summary>
        /// Gets the offset within the requested file.
        /// </summary>
        public long Offset { get { return offset; } }

        /// <summary>
        /// Gets a value indicating whether this request is the first read of the file.
        /// </summary>
        public bool IsFirstRead { get { return isFirstRead; } }

        internal DownloadRequestedEventArgs(xnjcj session, prdtx client, vklbn path, long offset, bool isFirstRead) {
            this.session = session;
            this.client = client;
            this.path = path;
            this.offset = offset;
            this.isFirstRead = isFirstRead;
        }
    }
}
