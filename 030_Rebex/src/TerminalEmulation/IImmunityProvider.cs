namespace TerminalEmulation
{
    /// <summary>
    /// Supplies scrolling and plane visibility immunity values as plain integers.
    /// </summary>
    internal interface IImmunityProvider
    {
        /// <summary>
        /// Gets the scrolling immunity value.
        /// </summary>
        int ScrollingImmunity { get; }

        /// <summary>
        /// Gets the control plane visibility immunity value.
        /// </summary>
        int VisibilityImmunity { get; }
    }
}
