/*
 * Keeps a service status in one field without touching any real service. The three action methods
 * overwrite the field and return an already completed task whose Ok result carries the new status,
 * and iwdcp reads that same field back.
 */
using System;
using System.Threading.Tasks;

using Rebex.SftpServer.Service;

namespace rnvax
{
    public class aaxxe : xshdg, IDisposable
    {
        private ServiceStatus status;


        /// <summary>
        /// The status starts as Stopped, so iwdcp reports Stopped until jkrdc is called.
        /// </summary>
        public aaxxe() { this.status = ServiceStatus.Stopped; }

        void IDisposable.Dispose()
        {
            // Nothing to dispose
        }

        public ServiceStatus iwdcp()
        {
            return status;
        }

        public Task<ServiceActionResult> iyetu()
        {
            status = ServiceStatus.Stopped;
            return Task.FromResult(ServiceActionResult.Ok(status));
        }

        public Task<ServiceActionResult> vlivc()
        {
            status = ServiceStatus.Stopped;
            return Task.FromResult(ServiceActionResult.Ok(status));
        }

        public Task<ServiceActionResult> jkrdc()
        {
            status = ServiceStatus.Running;
            return Task.FromResult(ServiceActionResult.Ok(status));
        }


    }
}
