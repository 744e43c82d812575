/*
 * Static service-control entry points built on ServiceInstaller: create or update through
 * Win32ServiceManager, and start, stop or restart through OnServiceAsync. When the
 * SkipServiceControl runtime flag is set, every method returns without touching the system. The
 * async methods then return a completed success carrying the status the action would have reached.
 */
using System.ComponentModel;
using System.Threading.Tasks;
using DasMulli.Win32.ServiceUtils;
using Rebex.SftpServer.Service;
using Serilog;
using static Rebex.SftpServer.Helpers.Errors;

namespace Rebex.SftpServer.Context.WindowsService
{
	public partial class ServiceManipulations : ServiceInstaller
	{
		private ServiceManipulations()
		{
		}

		public static void CreateOrUpdateService(ServiceDefinition definition)
		{
			if (RuntimeFlags.IsSet(RuntimeFlag.SkipServiceControl)) return;

			try
			{
				new Win32ServiceManager(null, null).CreateOrUpdateService(definition, false);
			}
			catch (Win32Exception e)
			{
				// Code 5 is access denied and gets an administrator hint. The exception is then
				// rethrown with its original stack.
				if (e.NativeErrorCode == 5)
					Log.Error("Access to the Service Control Manager was denied, run the command as an administrator.");
				else
					Log.Error("Service could not be created or updated: {Message}", e.Message);

				UsageError(e);
				throw;
			}
		}

		public static Task<ServiceActionResult> StartServiceIfExistsAsync(string serviceName)
			=> RuntimeFlags.IsSet(RuntimeFlag.SkipServiceControl)
				? Task.FromResult(ServiceActionResult.Ok(ServiceStatus.Started))
				: OnServiceAsync(serviceName, svc => svc.StartAsync());

		public static Task<ServiceActionResult> StopServiceIfExistsAsync(string serviceName)
			=> RuntimeFlags.IsSet(RuntimeFlag.SkipServiceControl)
				? Task.FromResult(ServiceActionResult.Ok(ServiceStatus.Stopped))
				: OnServiceAsync(serviceName, svc => svc.StopAsync());

		public static Task<ServiceActionResult> RestartServiceIfExistsAsync(string serviceName)
			=> RuntimeFlags.IsSet(RuntimeFlag.SkipServiceControl)
				? Task.FromResult(ServiceActionResult.Ok(ServiceStatus.Started))
				: OnServiceAsync(serviceName, svc => svc.RestartAsync());
	}
}
