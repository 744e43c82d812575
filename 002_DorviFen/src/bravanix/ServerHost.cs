/*
 * Builds, configures, starts and stops one eesri server. The constructor checks its arguments and
 * registers Rebex plugins. StartAsync creates the server with a ServerLogWriter whose level is
 * mapped from the Serilog minimum, awaits the configurator and then calls kdlvs. Dispose undoes
 * this only when a server exists and jvlir is true.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Serilog;
using Serilog.Events;

namespace bravanix
{
    public class ServerHost : IDisposable
    {
        private readonly xjrsp serverConfigurator;
        private readonly LogEventLevel minLevel;

        public ServerHost(vxbid userManager, xjrsp serverConfigurator, LogEventLevel minLevel)
        {
            this.UserManager = userManager ?? throw new ArgumentNullException(nameof(userManager));
            this.serverConfigurator = serverConfigurator ?? throw new ArgumentNullException(nameof(serverConfigurator));
            this.minLevel = minLevel;
            Rebex.SftpServer.PluginRegistration.RegisterPlugins();
        }

        public eesri Server { get; private set; }

        public vxbid UserManager { get; }

        public void Dispose()
        {
            if (this.Server != null)
            {
                if (this.Server.jvlir)
                {
                    // fimmy is cleared first, then each session's rmuxg that implements
                    // IDisposable is disposed. A session whose rmuxg is null or not IDisposable is
                    // skipped.
                    this.Server.tdgvr.fimmy = false;
                    this.DisposeSessionData(this.Server.rlvos);
                    this.Server.acnus();
                    this.Server.ldcus();
                }
                // Clearing Server makes any later Dispose call do nothing.
                this.Server = null;
            }
        }

        public async Task<IDisposable> StartAsync()
        {
            if (this.UserManager.kfjog() == 0)
            {
                Log.Warning("No users are configured.");
            }

            this.Server = new eesri
            {
                btaxr = new ServerLogWriter { boqhw = ToServerLogLevel(this.minLevel) }
            };
            Log.Information("Server library: {Assembly}", this.Server.GetType().Assembly.FullName);

            await this.serverConfigurator.cilgf(this.Server).ConfigureAwait(false);
            this.Server.kdlvs();
            Log.Information("Server started.");
            // The host itself is returned as the IDisposable, so disposing the result runs Dispose
            // above.
            return this;
        }

        private void DisposeSessionData(IEnumerable<poiml> sessions)
        {
            foreach (poiml session in sessions)
            {
                (session.rmuxg as IDisposable)?.Dispose();
            }
        }

        private static kpklv ToServerLogLevel(LogEventLevel level)
        {
            // Warning, Error and Fatal all fall to the default and map to kpklv.Error. Verbose
            // maps to kpklv.Undefined.
            switch (level)
            {
                case LogEventLevel.Verbose:
                    return kpklv.Undefined;
                case LogEventLevel.Debug:
                    return kpklv.Debug;
                case LogEventLevel.Information:
                    return kpklv.Info;
                default:
                    return kpklv.Error;
            }
        }
    }
}
