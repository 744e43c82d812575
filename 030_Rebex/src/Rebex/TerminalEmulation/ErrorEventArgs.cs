using System;
using System.ComponentModel;

namespace Rebex.TerminalEmulation
{
    /// <summary>
    /// Provides data for exceptions handling properties, methods, and events of the <see cref="TerminalControl"/> class.
    /// </summary>
    [Serializable()]
    public class ErrorEventArgs : HandledEventArgs
    {
        /// <summary>
        /// The exception is stored as passed, including null, and has no setter, so handlers can
        /// read it but not replace it.
        /// </summary>
        Exception _ex;
        /// <summary>
        /// Gets the exception object which is related to the event.
        /// </summary>
        public Exception Exception { get { return _ex; } }
        /// <summary>
        /// Creates an object of the <see cref="ErrorEventArgs"/> class.
        /// </summary>
        /// <param name="exception">The exception object.</param>
        public ErrorEventArgs(Exception exception)
            : this(exception, false)
        {
        }
        /// <summary>
        /// Creates an object of the <see cref="ErrorEventArgs"/> class.
        /// </summary>
        /// <param name="exception">The exception object.</param>
        /// <param name="defaultHandledValue">Whether the value of <b>Handled</b> property will be set.</param>
        public ErrorEventArgs(Exception exception, bool defaultHandledValue)
        {
            _ex = exception;
            // Handled starts at the given default, false through the single-argument constructor,
            // and a handler sets it to true to mark the error as dealt with.
            this.Handled = defaultHandledValue;
        }
    }
}
