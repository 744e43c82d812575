/*
 * Extends the public terminal contract with disposal, error and close reporting, and logging of
 * formatted messages or byte ranges.
 */
using System;

namespace Rebex.TerminalEmulation
{
	internal interface ITerminalInternal : ITerminal, IDisposable
	{
		void ReportError(Exception error);

		void ReportClosed();

		ILogWriterProvider LogWriterProvider { get; }

		void Log(LogLevel level, string area, string message, byte[] data, int offset, int count);

		void Log(LogLevel level, string area, string format, params object[] args);
	}
}
