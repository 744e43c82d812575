namespace TerminalEmulation
{
    /// <summary>
    /// Specifies the style of an attribute used for representing otherwise non-available characters for display-only. For use with hidden displayable chars.
    /// </summary>
    internal enum HiddenCharStyle
    {
        /// <summary>
        /// No additional style.
        /// </summary>
        None = 0,

        /// <summary>
        /// Blinking.
        /// </summary>
        Blink = 1,

        /// <summary>
        /// Strikethrough font.
        /// </summary>
        Strikethrough = 2,

        /// <summary>
        /// Shadowed rectangle marker (fast blinking only).
        /// </summary>
        ShadowMarker = 4,

        /// <summary>
        /// Underline font.
        /// </summary>
        Underline = 8,

        /// <summary>
        /// Icon instead of characters.
        /// </summary>
        Icon = 16,

        /// <summary>
        /// Super-sized.
        /// </summary>
        SuperSized = 32,

    }

}
