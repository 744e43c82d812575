namespace TerminalEmulation
{
    /// <summary>
    /// Host that can switch auto-scrolling on or off and exposes its options.
    /// </summary>
    internal interface IAutoScrollHost
    {
        /// <summary>
        /// Gets the option provider instance.
        /// </summary>
        sglui Options { get; }

        /// <summary>
        /// Gets or sets whether any auto-scrolling is allowed. True when auto-scrolling is allowed.
        /// </summary>
        bool AutoScrollEnabled { get; set; }
    }
}
