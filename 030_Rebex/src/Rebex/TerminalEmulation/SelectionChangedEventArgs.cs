using System;

namespace Rebex.TerminalEmulation
{
    /// <summary>
    /// Provides data for the SelectionChanged event.
    /// </summary>
    [Serializable()]
    public class SelectionChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SelectionChangedEventArgs"/> class.
        /// </summary>
        public SelectionChangedEventArgs()
        {
        }
    }
}
