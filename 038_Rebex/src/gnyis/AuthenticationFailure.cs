namespace gnyis
{
    /// <summary>
    ///     Type of authentication failure.
    /// </summary>
    internal enum AuthenticationFailure
    {
        /// <summary>
        ///     One retry remaining.
        /// </summary>
        OneRetryLeft = 0,
        /// <summary>
        ///     Zero retries remaining.
        /// </summary>
        NoRetriesLeft,
        /// <summary>
        ///     Server does not want to authenticate.
        /// </summary>
        Refused,
    }
}
