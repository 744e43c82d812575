namespace zalbenor
{
    /// <summary>
    /// Gets a value showing point of decoration in a link decorator chain.
    /// </summary>
    internal enum kemkt
    {
        /// <summary>
        /// Link decorator is not placed in any chain and thus is not decorated.
        /// </summary>
        xgvmz,
        /// <summary>
        /// Link decorator is in the chain and is not decorating another decorator.
        /// </summary>
        efgnt,
        /// <summary>
        /// Link decorator is in the chain and is decorating another decorator.
        /// </summary>
        hbwnv
    }
}
