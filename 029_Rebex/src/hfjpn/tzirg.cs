namespace hfjpn
{
    /// <summary>
    /// Represents a channel based on a socket.
    /// </summary>
    internal class tzirg : yyxfa
    {

        /// <summary>
        /// The channel never replaces this socket, so every member acts on the same object that was
        /// passed to the constructor.
        /// </summary>
        private readonly dqiyl _socket;


        /// <summary>
        /// Initializes a new instance of the <see cref="tzirg"/> class.
        /// </summary>
        /// <param name="socket">Socket to create the channel from.</param>
        public tzirg(dqiyl socket)
        {
            // There is no null check here, so a null socket only fails when a member is first
            // used.
            _socket = socket;
        }

        /// <summary>
        /// Gets or sets the time-out value, in milliseconds, for a synchronous send or receive call.
        /// </summary>
        public int Timeout
        {
            // The value is not stored here, so a change made directly on the socket also shows
            // through this property.
            get { return _socket.Timeout; }
            set { _socket.Timeout = value; }
        }

        /// <summary>
        /// Closes the underlying socket.
        /// </summary>
        public void Close()
        {
            // The field is kept after closing, so hljvn still returns the closed socket.
            _socket.Close();
        }

        /// <summary>
        /// Gets a value indicating whether the underlying socket has data available for reading.
        /// </summary>
        /// <param name="microSeconds">The number of microseconds to wait for data.</param>
        /// <returns><b>true</b> if the underlying socket has data, otherwise <b>false</b>.</returns>
        public bool isyux(int microSeconds)
        {
            // The wait time is passed to Poll unchanged.
            return _socket.Poll(microSeconds, yxlcq.rcxbv);
        }

        /// <summary>
        /// Receives data from a bound socket.
        /// </summary>
        /// <param name="buffer">Data buffer.</param>
        /// <param name="index">Zero-based position of the first byte in the buffer at which to store received data.</param>
        /// <param name="count">The number of bytes to receive.</param>
        /// <returns>The number of bytes received.</returns>
        public int eqznp(byte[] buffer, int index, int count)
        {
            // No socket flags are set, so the receive runs as an ordinary read.
            return _socket.Receive(buffer, index, count, System.Net.Sockets.SocketFlags.None);
        }

        /// <summary>
        /// Sends data to a remote host.
        /// </summary>
        /// <param name="buffer">Data buffer.</param>
        /// <param name="index">Zero-based position of the first byte to send in the buffer.</param>
        /// <param name="count">The number of bytes to send.</param>
        /// <returns>The number of bytes sent.</returns>
        public int vljvg(byte[] buffer, int index, int count)
        {
            // No socket flags are set, so the send runs as an ordinary write.
            return _socket.Send(buffer, index, count, System.Net.Sockets.SocketFlags.None);
        }

        /// <summary>
        /// Gets the socket that this channel is created from.
        /// </summary>
        public dqiyl hljvn()
        {
            return _socket;
        }
    }
}
