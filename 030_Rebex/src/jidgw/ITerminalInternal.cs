/*
 * Extends ITerminal and IDisposable with error reporting, closing, logging through a log writer
 * provider, and swapping the screen.
 */
using System;
using Rebex;
using Rebex.TerminalEmulation;
using Rebex.TerminalEmulation.Interop;

#nullable enable

namespace jidgw
{
    internal interface ITerminalInternal : ITerminal, IDisposable
    {
        void ReportError(Exception error);
        void Close();
        ILogWriterProvider LogWriterProvider { get; }
        /// <summary>
        /// Takes the slice of buffer that starts at offset and runs count bytes.
        /// </summary>
        void LogData(LogLevel level, string source, string message, byte[] buffer, int offset, int count);
        void Log(LogLevel level, string source, string format, params object[] args);
        void SetScreen(IScreen screen);
    }
}
