/*
 * Controls a system service: reports its status, starts it in console mode, and installs or
 * removes it, each returning an action result.
 */
using System;
using System.Threading.Tasks;
using Rebex.SftpServer.Service;

namespace Rebex.SftpServer.Cli;

public interface IWatchServiceDelegate : IDisposable
{
	ServiceStatus GetServiceStatus();

	Task<ServiceActionResult> ConsoleModeStart();

	Task<ServiceActionResult> InstallService();

	Task<ServiceActionResult> RemoveService();
}
