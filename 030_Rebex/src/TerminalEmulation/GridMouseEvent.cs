namespace TerminalEmulation
{
    /// <summary>
    /// Specifies the mouse event ID applicable to all grid entities (effects).
    /// </summary>
    internal enum GridMouseEvent
    {
        /// <summary>
        /// Mouse button was clicked.
        /// </summary>
        Click = 1,

        /// <summary>
        /// Mouse position has changed.
        /// </summary>
        Move = 2,

        /// <summary>
        /// Mouse button was pressed down.
        /// </summary>
        Down = 4,

        /// <summary>
        /// Mouse button was released.
        /// </summary>
        Up = 8,
    }
}
