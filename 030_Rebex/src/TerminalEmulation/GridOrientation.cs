namespace TerminalEmulation
{
    /// <summary>
    /// Specifies the orientation of lines of a grid.
    /// </summary>
    internal enum GridOrientation
    {
        /// <summary>
        /// Characters/graphics are oriented from left to right with default line adding at the top aligned with left border.
        /// </summary>
        LeftToRight,

        /// <summary>
        /// Characters/graphics are oriented from right to left with default line adding at the top aligned with right border.
        /// </summary>
        RightToLeft,
    }
}
