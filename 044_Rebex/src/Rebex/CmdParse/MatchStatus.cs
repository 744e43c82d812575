namespace Rebex.CmdParse {
    /// <summary>
    /// The match status.
    /// </summary>
    public enum MatchStatus {
        /// <summary>
        /// Not matched.
        /// </summary>
        NotMatched = 0,
        /// <summary>
        /// Matched.
        /// </summary>
        Matched = 1
    }
}
