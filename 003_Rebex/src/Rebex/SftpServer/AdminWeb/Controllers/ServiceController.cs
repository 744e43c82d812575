/*
 * Forwards start, stop, restart and status requests for one named service to a service controller,
 * which the injected factory creates in the constructor. The three state-changing actions are
 * antiforgery-protected POSTs that return the controller's task directly. Status is a plain GET,
 * and Dispose releases the service controller after the base.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Rebex.SftpServer.AdminWeb.Services.Factories;
using Rebex.SftpServer.Service;

namespace Rebex.SftpServer.AdminWeb.Controllers
{
    using IServiceController = mhtpo.IServiceController;

    [Route("[controller]/[action]")]
    public class ServiceController : Controller
    {
        private readonly IServiceController _serviceController;

        public ServiceController(ICreateServiceController createServiceController)
        {
            if (createServiceController == null) throw new ArgumentNullException(nameof(createServiceController));
            // One service controller is created for each controller instance and released in
            // Dispose.
            _serviceController = createServiceController.Invoke("RebexDorviFen");
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public Task<ServiceActionResult> Restart()
        {
            // The task is returned without awaiting it here, so the framework awaits it and
            // serializes its ServiceActionResult.
            return _serviceController.RestartAsync();
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public Task<ServiceActionResult> Start()
        {
            return _serviceController.StartAsync();
        }

        [HttpGet]
        public ServiceStatus Status()
        {
            return _serviceController.GetStatus();
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public Task<ServiceActionResult> Stop()
        {
            return _serviceController.StopAsync();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            _serviceController.Dispose();
        }
    }
}
