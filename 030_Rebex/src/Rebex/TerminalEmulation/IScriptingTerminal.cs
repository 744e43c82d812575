using System;
using System.Linq;

namespace Rebex.TerminalEmulation
{
    /// <summary>
    /// Scripting specific extension of <see cref="ITerminal"/>.
    /// </summary>
    internal interface IScriptingTerminal : ITerminal, IDisposable
    {
        /// <summary>
        /// Notifies the event handler about error when reading from data receiver.
        /// </summary>
        /// <param name="error">The error.</param>
        void OnError(Exception error);

        /// <summary>
        /// Notifies the event handler about disconnect.
        /// </summary>
        void OnDisconnect();

        /// <summary>
        /// Gets the log writer provider.
        /// </summary>
        /// <value>The log provider.</value>
        ILogWriterProvider LogProvider { get; }

        /// <summary>
        /// Logs a message using current log provider.
        /// </summary>
        /// <param name="level">The level.</param>
        /// <param name="area">The area.</param>
        /// <param name="message">The message.</param>
        /// <param name="buffer">The buffer.</param>
        /// <param name="offset">The offset.</param>
        /// <param name="count">The length.</param>
        void Log(LogLevel level, string area, string message, byte[] buffer, int offset, int count);
        
        /// <summary>
        /// Logs a message using current log provider.
        /// </summary>
        /// <param name="level">The level.</param>
        /// <param name="area">The area.</param>
        /// <param name="format">The format.</param>
        /// <param name="args">The args.</param>
        void Log(LogLevel level, string area, string format, params object[] args);
    }

    /// <summary>
    /// And, Or and Not combine other events; the rest are leaf conditions.
    /// </summary>
    internal enum ScriptEventId
    {
        And = 1,
        Or = 2,
        Not = 3,
        Timeout = 4,
        Prompt = 5,
        Line = 6,
        ReceivedText = 7,
        ReceivedRegex = 8,
        TextOnScreen = 9,
        TextAtPosition = 10,
        TextInRegion = 11,
        TextOnCursorLine = 12,
        Char = 13,
        Closed = 14,
        Delay = 15,
        AnyText = 16,
        CursorAtPosition = 17,
        CursorInArea = 18,
        Duration = 19,
    }

    [Flags]
    internal enum ScriptEventOptions
    {
        None = 0,
        /// <summary>
        /// Flags, so options combine bitwise; NoReport keeps the event out of reports.
        /// </summary>
        NoReport = 1,
    }
}
