/*
 * Runs the generic host as a Win32 service: Start launches it in the background and reports back
 * once it ends, and Stop shuts it down within a ten-second limit.
 */
using DasMulli.Win32.ServiceUtils;
using Microsoft.Extensions.Hosting;
using System;
using System.Threading.Tasks;

namespace Rebex.SftpServer.AdminWeb
{
	public class ServiceLifecycle : IWin32Service
	{
		private readonly IHost host;
		private Task runner;

		public ServiceLifecycle(IHost host)
		{
			this.host = host ?? throw new ArgumentNullException(nameof(host));
		}

		public void Start(string[] startupArguments, ServiceStoppedCallback serviceStoppedCallback)
		{
			// A second Start while the host is running is ignored.
			if (runner != null) return;

			// The callback fires whenever RunAsync completes, including when it faults, so the
			// service wrapper is told of the stop.
			runner = host.RunAsync().ContinueWith(t => serviceStoppedCallback());
		}

		public void Stop()
		{
			if (runner == null) return;

			// Cleared first so that a repeated Stop returns at once.
			runner = null;
			// Taken before stopping: RunAsync disposes the host once it has stopped.
			var lifetime = host.Services.GetService(typeof(IHostLifetime)) as IDisposable;
			host.StopAsync(TimeSpan.FromSeconds(10)).Wait();

			lifetime?.Dispose();
		}

		public string ServiceName => Rebex.SftpServer.Service.WindowsServices.AdminService.ServiceName;
	}
}
