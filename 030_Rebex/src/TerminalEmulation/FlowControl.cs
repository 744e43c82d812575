namespace TerminalEmulation
{
    /// <summary>
    /// Specifies the data flow control mode.
    /// </summary>
    internal enum FlowControl
    {
        /// <summary>
        /// No flow control.
        /// </summary>
        None,

        /// <summary>
        /// Software flow control. (XOFF and XON characters)
        /// </summary>
        XonXoff,

        /// <summary>
        /// Hardware flow control.
        /// </summary>
        Hardware,
    }
}
