/*
 * Contract for a command that is started, awaited with a timeout, aborted or closed, and reports
 * an exit code.
 */
using System;

namespace Rebex.Commands
{
    internal interface ICommand
    {
        int ExitCode { get; }
        bool HasExited { get; }
        void Start();
        bool WaitForExit(int timeout);
        void Abort();
        void Close();
        event EventHandler Exited;
    }
}
