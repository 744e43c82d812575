namespace TerminalEmulation
{
    /// <summary>
    /// Specifies the rendering behavior for hidden chars.
    /// </summary>
    [System.Flags]
    internal enum HiddenCharRendering
    {
        /// <summary>
        /// No hidden-char decoration; the default value of the flags.
        /// </summary>
        None = 0,

        /// <summary>
        /// Every hidden char will render a smooth background highlight.
        /// </summary>
        Highlight = 1,

        /// <summary>
        /// Every hidden char will render strikethrough.
        /// </summary>
        Strikethrough = 2,

        /// <summary>
        /// Every hidden char will render underline.
        /// </summary>
        Underline = 4,

        /// <summary>
        /// Sum of Highlight, Strikethrough and Underline (1 + 2 + 4), so add any new flag here too.
        /// </summary>
        All = 7,
    }
}
