/*
 * Command interpreter lifecycle: Start on three streams, then WaitForExit, Interrupt or Abort;
 * Exited signals the end.
 */
using System;
using System.IO;

namespace Rebex.Commands
{
	// Interface of command line interpreter.
	internal interface ICommandInterpreter
	{
		int ExitCode { get; }

		bool HasExited { get; }

		event EventHandler Exited;

		void Start(Stream input, Stream output, Stream error);

		bool WaitForExit(int timeout);

		void Interrupt();

		void Abort();
	}
}
