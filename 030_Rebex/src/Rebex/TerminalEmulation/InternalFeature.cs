namespace Rebex.TerminalEmulation
{
    /// <summary>
    /// Enumeration of internal terminal console features.
    /// </summary>
    internal enum InternalFeature
    {
        /// <summary>
        /// Values start at 1, so 0 is not a valid feature. TBC0 and TBC3 clear the current and all
        /// tab stops; HTS sets one.
        /// </summary>
        DECALN = 1,
        TBC0,
        TBC3,
        HTS
    }
}
