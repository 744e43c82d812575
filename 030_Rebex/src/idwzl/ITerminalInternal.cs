/*
 * Widens the public terminal contract with internal error and disconnect callbacks, logging of
 * text and raw data, and attaching an IScreen for display output.
 */
using System;
using Rebex.TerminalEmulation;
using Rebex.TerminalEmulation.Interop;

namespace idwzl
{
	internal interface ITerminalInternal : ITerminal
	{
		void OnError(Exception ex);
		void OnDisconnected();

		Rebex.ILogWriterProvider LogWriterProvider { get; }

		void LogData(Rebex.LogLevel level, string prefix, string text, byte[] data, int index, int count);
		void Log(Rebex.LogLevel level, string prefix, string text, params object[] args);

		void AttachScreen(IScreen screen);
	} // ITerminalInternal
} // idwzl
