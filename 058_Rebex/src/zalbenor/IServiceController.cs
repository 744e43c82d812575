/*
 * Queries and controls a named service. The factory delegate creates a disposable controller for
 * one service name.
 */
using System;
using System.Threading.Tasks;
using Rebex.SftpServer.Service;

namespace zalbenor;

public interface IServiceController : IDisposable
{
    ServiceStatus GetStatus();
    Task<ServiceActionResult> StartAsync();
    Task<ServiceActionResult> StopAsync();
    Task<ServiceActionResult> RestartAsync();
}

public delegate IServiceController ServiceControllerFactory(string serviceName);
