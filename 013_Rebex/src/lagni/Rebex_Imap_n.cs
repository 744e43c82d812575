namespace lagni
{
    #region Types

    /// <summary>
    /// Values rise in step order, so stages can be compared with &lt; and &gt;.
    /// </summary>
    internal enum ExpungeStage
    {
        None = 0,

        Started = 1,

        Running = 2,

        Completed = 3,
    }

    #endregion

    internal enum ProcessingState
    {
        /// <summary>
        /// Idle - doing nothing.
        /// </summary>
        Idle = 0,

        /// <summary>
        /// Downloading information about messages to be removed.
        /// </summary>
        DownloadingRemovedInfo = 1,

        /// <summary>
        /// Fetching.
        /// </summary>
        Fetching = 2,
    }

    internal enum ResponseState
    {
        /// <summary>
        /// No response from IMAP server. Processing is idle.
        /// </summary>
        Idle = 0,

        /// <summary>
        /// Sending line. Waiting for response.
        /// </summary>
        Sending = 1,

        /// <summary>
        /// Receiving response. Line isn't done yet.
        /// </summary>
        ReceivingLine = 2,

        /// <summary>
        /// Receiving literal. Line isn't done yet.
        /// </summary>
        ReceivingLiteral = 3,

        /// <summary>
        /// Line is done. Resonse is complete and ready to be parsed.
        /// </summary>
        Complete = 4,

        /// <summary>
        /// Follows Complete, once the finished response has been handled.
        /// </summary>
        Processed = 5,

        /// <summary>
        /// Error occurred in any of the previous states.
        /// </summary>
        Error = 6,
    }
}
