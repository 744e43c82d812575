/*
 * Runs a prebuilt generic host as a Windows service. Start launches RunAsync in the background and
 * calls the stopped callback when it ends, and Stop asks the host to shut down. RunAsync starts
 * the host, notifies the startup object and then waits for shutdown. runTask is the only state,
 * and it keeps a second Start from launching another run.
 */
using DasMulli.Win32.ServiceUtils;
using Microsoft.Extensions.Hosting;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace DorviFenWebAdmin
{
	public class WebAdminService : IWin32Service
	{
		private readonly IHost host;
		private readonly WebAdminStartup startup;
        
        private Task runTask;

		public WebAdminService(IHost host, WebAdminStartup startup)
		{
            this.host =     host ?? throw new ArgumentNullException(v.ak(6273));
            this.startup =  startup ?? throw new ArgumentNullException(v.ak(6276));
		}

        private async Task RunAsync(CancellationToken cancellationToken = default)
        {
            try
            {
                await host.StartAsync(cancellationToken).ConfigureAwait(false);
                startup.OnHostStarted();
                await host.WaitForShutdownAsync(cancellationToken).ConfigureAwait(false);
            }
            finally
            {
                // The finally block disposes the host on every exit path, including failed starts.
                // It prefers asynchronous disposal when the host supports it and falls back to
                // Dispose otherwise.
                if (host is IAsyncDisposable asyncDisposable)
                {
                    await asyncDisposable.DisposeAsync().ConfigureAwait(false);
                }
                else
                {
                    host.Dispose();
                }
            }
        }

        public void Start(string[] startupArguments, ServiceStoppedCallback serviceStoppedCallback)
		{
            if (runTask != null)
                return;

            // ContinueWith invokes the callback whether RunAsync completes, faults or is
            // cancelled.
            runTask = RunAsync().ContinueWith(_ => serviceStoppedCallback());
        }

        public void Stop()
		{
            if (runTask == null)
                return;

            runTask = null;
            // The lifetime is fetched before StopAsync and disposed after it. Wait blocks the
            // caller until the stop, given up to 10 seconds, returns.
            var lifetime = host.Services.GetService(typeof(Microsoft.Extensions.Hosting.IHostLifetime)) as IDisposable;
            host.StopAsync(TimeSpan.FromSeconds(10)).Wait();

            lifetime?.Dispose();
        }

        public string ServiceName => v.ak(6326);
    }
}
