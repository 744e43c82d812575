namespace Rebex.Net
{
    /// <summary>
    /// Follow-up flag status.
    /// </summary>
    public enum GraphFlagStatus
    {
        /// <summary>
        /// No follow-up flag is set. This is the default value.
        /// </summary>
        None = 0,

        /// <summary>
        /// Message is marked as completed.
        /// </summary>
        Completed = 1,

        /// <summary>
        /// Message is flagged for follow-up.
        /// </summary>
        Flagged = 2
    }
}
