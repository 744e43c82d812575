namespace gseug
{
    /// <summary>
    /// Reason why the option was skipped - skipped for parsing or skipped for assignment.
    /// </summary>
    public enum SkippedOptionReason
    {
        /// <summary>
        /// This option was skipped at parse time.
        /// </summary>
        SkippedForParse = 0,

        /// <summary>
        /// This option was skipped at assignment.
        /// </summary>
        SkippedForAssignment = 1
    }
}
