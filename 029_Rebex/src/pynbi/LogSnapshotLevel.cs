namespace pynbi
{
    /// <summary>
    /// Specifies level of snapshotting recorded into the session log.
    /// </summary>
	internal enum LogSnapshotLevel
    {
        /// <summary>
        /// The log is not modified by the snapshots.
        /// </summary>
	    None,
        /// <summary>
        /// The UI is periodically captured when there are incoming data from the server. The snapshotting has a very small impact on communication performance.
        /// </summary>
	    Periodic,
        /// <summary>
        /// All display modifications are snapshotted immediately. This setting introduces performance overhead. Because of that, it is recommended that developers
        /// use <see cref="LogSnapshotLevel.Periodic"/> for non-debugging purposes.
        /// </summary>
	    Immediate
    }
}
