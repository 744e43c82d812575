/*
 * Declares a disposable controller for one service that reports its status and starts, stops or
 * restarts it asynchronously, with each action returning a result object.
 */
namespace mhtpo {
    public interface IServiceController : System.IDisposable {
        Rebex.SftpServer.Service.ServiceStatus GetStatus();
        System.Threading.Tasks.Task<Rebex.SftpServer.Service.ServiceActionResult> StartAsync();
        System.Threading.Tasks.Task<Rebex.SftpServer.Service.ServiceActionResult> StopAsync();
        System.Threading.Tasks.Task<Rebex.SftpServer.Service.ServiceActionResult> RestartAsync();
    }
}
