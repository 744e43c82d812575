namespace pynbi
{
    /// <summary>
    /// Type of the incoming stream.
    /// </summary>
    internal enum IncomingStreamState
    {
        /// <summary>
        /// Incoming stream is uninitialized.
        /// </summary>
        Uninitialized,

        /// <summary>
        /// Incoming stream is initializing.
        /// </summary>
        Initializing,

        /// <summary>
        /// Inmcoming stream is ready.
        /// </summary>
        Ready,

        /// <summary>
        /// Incoming stream is closed.
        /// </summary>
        Closed
    }
}
