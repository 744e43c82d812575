/*
 * Wraps service control manager work in static calls. vsqmd creates or updates a service
 * definition through Win32ServiceManager. pejqj, hknwl and njmem start, restart and stop a named
 * service by handing one gepvk call to amhvz.pdjal. Each of these first checks
 * prdbf.jxjgb(nvyva.wpwed); when it is true, nothing reaches the manager, and start, restart and
 * stop return an already completed successful result.
 */
using DasMulli.Win32.ServiceUtils;
using Rebex.SftpServer.Service;

using System.Threading.Tasks;

namespace uhxpl
{
    /// <summary>Quick service create \ start \ restart \ stop actions.</summary>
    public class ifpex: amhvz
    {
        private ifpex()
        { }


        #region Service SCM calls

        public static void vsqmd(DasMulli.Win32.ServiceUtils.ServiceDefinition p0)
        {
            if (prdbf.jxjgb(nvyva.wpwed))
                return;

            var svcs = new DasMulli.Win32.ServiceUtils.Win32ServiceManager(machineName: null, databaseName: null);

            try
            {
                // Passing false asks the library to create or update the service without starting
                // it.
                svcs.CreateOrUpdateService(p0, false);
            }
            catch (System.ComponentModel.Win32Exception nex)
            {
                // Native error 5 is the Win32 access-denied code, so it gets its own message,
                // while any other Win32 error is reported with its message. In both cases the
                // original exception is rethrown.
                if (nex.NativeErrorCode == 5)
                    tvpwh.obval(nex, global::ah.ax(44331));
                else
                    tvpwh.obval(nex, global::ah.ax(44367), nex.Message);
                throw;
            }
        }

        #endregion

        #region Service start \ stop

        public static Task<ServiceActionResult> pejqj(string serviceName)    // Start()
        {
            if (prdbf.jxjgb(nvyva.wpwed))
                return System.Threading.Tasks.Task.FromResult(ServiceActionResult.Ok(ServiceStatus.Started));

            return amhvz.pdjal(serviceName, static ssm => ssm.avirf());
        }

        public static Task<ServiceActionResult> hknwl(string serviceName)   // Restart()
        {
            if (prdbf.jxjgb(nvyva.wpwed))
                return System.Threading.Tasks.Task.FromResult(ServiceActionResult.Ok(ServiceStatus.Started));

            return amhvz.pdjal(serviceName, static ssm => ssm.cogbb());
        }

        public static Task<ServiceActionResult> njmem(string serviceName)     // Stop()
        {
            if (prdbf.jxjgb(nvyva.wpwed))
                return System.Threading.Tasks.Task.FromResult(ServiceActionResult.Ok(ServiceStatus.Stopped));

            return amhvz.pdjal(serviceName, static ssm => ssm.kmphh());
        }


        #endregion
    }
}
