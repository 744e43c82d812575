/*
 * Extends the public ITerminal with disposal, error reporting, change notification, log access and
 * screen attachment.
 */
using System;

namespace TerminalInternals;

internal interface ITerminalInternal : Rebex.TerminalEmulation.ITerminal, IDisposable {
    void ReportError(Exception error);
    void NotifyChanged();
    Rebex.ILogWriterProvider LogWriterProvider { get; }
    /// <summary>
    /// Unlike Log, this overload carries a byte array range alongside the typed message.
    /// </summary>
    void LogData(Rebex.LogLevel level, string type, string message, byte[] data, int offset, int length);
    void Log(Rebex.LogLevel level, string type, string message, params object[] args);
    void AttachScreen(Rebex.TerminalEmulation.Interop.IScreen screen);
}
