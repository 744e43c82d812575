/*
 * Extends ITerminal and IDisposable with error reporting, closing, two logging methods, a log
 * writer provider and attaching a screen.
 */
namespace TerminalInternals
{
    using System;
    using Rebex.TerminalEmulation;
    using Rebex.TerminalEmulation.Interop;

    internal interface ITerminalSession : Rebex.TerminalEmulation.ITerminal, System.IDisposable
    {
        void ReportError(Exception exception);

        void Close();

        Rebex.ILogWriterProvider LogWriterProvider { get; }

        /// <summary>
        /// The index and count parameters let callers log part of a byte array.
        /// </summary>
        void LogBytes(Rebex.LogLevel logLevel, string who, string what, byte[] bytes, int index, int count);

        /// <summary>
        /// params accepts any number of trailing arguments, including none.
        /// </summary>
        void Log(Rebex.LogLevel logLevel, string who, string what, params object[] args);

        void AttachScreen(IScreen screen);
    }
}
