using System;

namespace Rebex.TerminalEmulation
{
    /// <summary>
    /// Provides data for the terminal screen resize event.
    /// </summary>
    [Serializable()]
    public class ScreenResizeEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ScreenResizeEventArgs"/> class.
        /// </summary>
        public ScreenResizeEventArgs()
        {
        }
	}
}
