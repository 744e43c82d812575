namespace pynbi
{
    /// <summary>
    /// Type of the received message.
    /// </summary>
    internal enum ReceivedMessageType : byte
    {
        /// <summary>
        /// No change of protocol security state.
        /// </summary>
        NoChange = 0,

        /// <summary>
        /// Switch to negotiated security parameters.
        /// </summary>
        SwitchSecurity = 1,

        /// <summary>
        /// End of the negotitation.
        /// </summary>
        NegotiationFinished = 2,

        /// <summary>
        /// Started negotiation of new security parameters.
        /// </summary>
        NegotiationStarted = 3,

        /// <summary>
        /// Logged messages.
        /// </summary>
        Logged = 4,

        /// <summary>
        /// Generated messages.
        /// </summary>
        Generated = 5,

        /// <summary>
        /// An EOF was reached.
        /// </summary>
        EndOfFile = 6,

        /// <summary>
        /// An exception was thrown.
        /// </summary>
        Error = 7,

        /// <summary>
        /// Heartbeat received.
        /// </summary>
        Heartbeat = 8
    }
}
