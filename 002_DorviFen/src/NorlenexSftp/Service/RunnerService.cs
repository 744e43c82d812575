/*
 * Adapts a factory of disposable runners to a Windows service: Start creates the runner once, and
 * Stop disposes it so that Start can create a new one.
 */
using System;
using DasMulli.Win32.ServiceUtils;

namespace NorlenexSftp.Service
{
    public class RunnerService : IWin32Service
    {
        private IDisposable runner;
        private readonly Func<IDisposable> runnerFunc;

        public RunnerService(Func<IDisposable> runnerFunc) => this.runnerFunc = runnerFunc ?? throw new ArgumentNullException(nameof(runnerFunc));

        public void Start(string[] startupArguments, ServiceStoppedCallback serviceStoppedCallback)
        {
            if (runner != null)
                return;

            runner = runnerFunc();
            // If the factory returns null, the field stays null, so a later Start tries again.
            if (runner == null)
                throw new InvalidOperationException("The service runner could not be started.");
        }

        public void Stop()
        {
            runner?.Dispose();
            runner = null;
        }

        public string ServiceName => "SftpService";
    }
}
