namespace gnyis
{
    /// <summary>
    ///     How to ensure that byte arrays (`Hash`, `Encrypt`) and `string[]`s (`GetItemByXXX` with `passOwnership`)
    ///     have a persistent lifetime while leaving responsibility for disposal to the caller.
    /// </summary>
    internal enum BufferLifetime
    {
        /// <summary>
        ///     The source always allocates new buffers. Further calls have no impact on the lifetime of previous results.
        /// </summary>
        AlwaysNew,
        /// <summary>
        ///     The source allocated one buffer. At most one call to API's that return buffers will be made.
        ///     The buffer might be overwritten when to next API calls that return a buffer are made.
        /// </summary>
        SingleBuffer,
        /// <summary>
        ///     Application provided buffer is passed to underlying code, prefferably not strongly rooted or pinned
        ///     by the underlying code. This mode is preferred (!), but requires excellent buffer management.
        /// </summary>
        CallerProvided,
    }
}
