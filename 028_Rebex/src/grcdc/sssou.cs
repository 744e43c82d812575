using System;

namespace grcdc
{
    /// <summary>
    /// Ended is raised without event data.
    /// </summary>
    internal interface sssou
	{
		int ExitCode { get; }

		bool IsRunning { get; }

		void Execute();

		bool Wait(int timeout);

		void Cancel();

		void Abort();

		event EventHandler Ended;
    }
}
