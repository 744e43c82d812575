namespace Rebex.TerminalEmulation
{
    /// <summary>
    /// Charset specifier.
    /// </summary>
    internal enum CharsetSpecifier : int
    {
        /// <summary>
        /// Used charset: ASCII.
        /// </summary>
        Ascii = 0,
        /// <summary>
        /// Used charset: G1 (Latin1 Supplement).
        /// </summary>
        Latin1Supplement = 1,
        /// <summary>
        /// Used charset: G2.
        /// </summary>
        G2 = 2
    }
}
