namespace TerminalEmulation
{
    /// <summary>
    /// Specifies the orientation of control plane's lines and areas within the control.
    /// </summary>
	internal enum PlaneOrientation
    {
        /// <summary>
        /// Characters/graphics are oriented from left to right with default line adding at the top aligned with left border.
        /// </summary>
        LeftToRight,

        /// <summary>
        /// Characters/graphics are oriented from right to left with default line adding at the top aligned with right border.
        /// </summary>
        RightToLeft,

        /// <summary>
        /// Characters/graphics are heading from top to left as lines will be added to left side when totally last column is reached.
        /// </summary>
        Vertical,
    }
}
