namespace TerminalEmulation
{
    /// <summary>
    /// Grid effect that reports when its animation has run to completion.
    /// </summary>
    internal interface IEffect
    {
        /// <summary>
        /// Gets a value indicating whether the effect animation has finished.
        /// </summary>
        bool IsFinished { get; }
    }
}
