/*
 * Controls a named service: reads its status synchronously and installs, starts or stops it
 * asynchronously, each action returning a result, and is disposable.
 */
using System;
using System.Threading.Tasks;
using Rebex.SftpServer.Service;

namespace Rebex.SftpServer
{
    public interface IServiceController : IDisposable
    {
        ServiceStatus GetStatus();

        Task<ServiceActionResult> Install();

        Task<ServiceActionResult> Start();

        Task<ServiceActionResult> Stop();
    }
}
