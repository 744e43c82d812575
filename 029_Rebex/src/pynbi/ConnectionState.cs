namespace pynbi
{
    /// <summary>
    /// Specifies the state of the connection (client).
    /// </summary>
	internal enum ConnectionState
    {
        /// <summary>
        /// The connection has not yet been established.
        /// </summary>
	    NotConnected,

        /// <summary>
        /// The connection has been established.
        /// </summary>
	    Connected,

        /// <summary>
        /// The connection has been closed.
        /// </summary>
	    Closed
    }
}
