namespace TerminalEmulation
{
    /// <summary>
    /// Host whose IsRendering flag decides whether effects get OnMouseMove on every animation step.
    /// </summary>
    internal interface IRenderingHost
    {
        /// <summary>
        /// Gets the option provider instance.
        /// </summary>
        sglui Options { get; }

        /// <summary>
        /// Gets or sets whether the grid is rendering. True value means the grid should call OnMouseMove on every instance of grid-entities (effects) on
        /// every step (animation).
        /// </summary>
        bool IsRendering { get; set; }
    }
}
