/*
 * A runnable command with an exit code, waiting, cancellation, abort and an Ended event.
 */
using System;

namespace Rebex.Commands
{
	internal interface ICommand
	{
		int ExitCode { get; }

		bool IsTerminated { get; }

		void Execute();

		bool Wait(int timeout);

		void Cancel();

		void Abort();

		event EventHandler Ended;
	}
}
