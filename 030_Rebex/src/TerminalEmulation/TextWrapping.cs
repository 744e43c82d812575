namespace TerminalEmulation
{
    /// <summary>
    /// Specifies whether or not preformatted text should be wrapped at the control's width, or displayed without added line breaks.
    /// </summary>
    internal enum TextWrapping
    {
        /// <summary>
        /// Do not automatically insert line-breaks into preformatted text, unless they occur in the input. (default)
        /// </summary>
        NoWrap,

        /// <summary>
        /// Wrap preformatted text at the control's width. 
        /// </summary>
        Wrap
    };
}
