/*
 * Disposable service control contract: a synchronous status query, plus asynchronous start, stop
 * and restart calls that each return a ServiceActionResult.
 */
using System;
using System.Threading.Tasks;
using Rebex.SftpServer.Service;

namespace Rebex.SftpServer.Core;

public interface IServiceControl : IDisposable
{
    ServiceStatus GetStatus();

    Task<ServiceActionResult> StartAsync();

    Task<ServiceActionResult> StopAsync();

    Task<ServiceActionResult> RestartAsync();
}
