/*
 * Wires the web admin components into a Castle Windsor container, runs the generic host as a
 * Windows service, swaps the global Serilog logger through bootstrap, startup and runtime stages,
 * and polls a service controller to push status changes to SignalR clients. Two static caches keep
 * the teenj and tumow instances shared by every container registered in the process. LoggingSetup
 * needs Initialize before ConfigureStartupLogger or ConfigureRuntimeLogger. WebAdminWin32Service
 * calls ConfigureRuntimeLogger only after the host has started.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Castle.MicroKernel;
using Castle.MicroKernel.LifecycleConcerns;
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using DasMulli.Win32.ServiceUtils;
using FluentValidation;
using Microsoft.AspNetCore.SignalR;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Rebex.DorviFen.Common.Data;
using Rebex.SftpServer.AdminWeb.Controllers.Api;
using Rebex.SftpServer.Cli;
using Rebex.SftpServer.Config;
using Rebex.SftpServer.WebConfig;
using Serilog;
using ServiceStatus = Rebex.SftpServer.Service.ServiceStatus;

namespace cnfbi
{
    public static partial class WebAdminContainerExtensions
    {
        /// <summary>
        /// Built on the first GetDefault call and then reused, so every container gets the same
        /// instance.
        /// </summary>
        private static teenj cachedDefault;
        private static tumow cachedControllerFactory;

        /// <summary>
        /// Registrations marked OnlyNewServices are skipped when the service is already registered,
        /// so an earlier registration of slxje, blkht, tumow or cdxqm takes precedence over these.
        /// </summary>
        public static IWindsorContainer RegisterWebAdmin(this IWindsorContainer container, WebConfiguration configuration)
        {
            if (configuration == null) throw new ArgumentNullException(global::d.s(24867));
            // The blkht registration loads its instance through the async LoadConfigurationAsync
            // factory. On creation it hooks OnConfigurationCreated, so configuration changes reach
            // hub clients.
            container.Register(
                Component.For<teenj>().UsingFactoryMethod(new Func<teenj>(GetDefault)).LifestyleSingleton(),
                Component.For<WebConfiguration>().Instance(configuration).LifestyleSingleton(),
                Component.For<UICustomization>().UsingFactoryMethod(new Func<IKernel, UICustomization>(CreateUiCustomization)).LifestyleTransient(),
                Component.For<IValidator<WebConfiguration>>().ImplementedBy<fqkgx>().LifestyleTransient(),
                Component.For<slxje, izswk>().UsingFactoryMethod(new Func<IKernel, slxje>(ResolveSlxje)).LifestyleSingleton().OnlyNewServices(),
                Component.For<jypgl>().UsingFactoryMethod(new Func<IKernel, jypgl>(ResolveJypgl)).LifestyleTransient(),
                Component.For<ecyct>().LifestyleSingleton(),
                qvryd.bmkee<blkht, aqrva>(Component.For<blkht>(), new Func<Task<aqrva>>(LoadConfigurationAsync)).LifestyleSingleton().OnlyNewServices().OnCreate(new LifecycleActionDelegate<blkht>(OnConfigurationCreated)),
                Component.For<tumow>().UsingFactoryMethod(new Func<tumow>(GetControllerFactory)).LifestyleSingleton().OnlyNewServices(),
                Component.For<vsuvj>().LifestyleSingleton(),
                Component.For<cdxqm>().UsingFactoryMethod(new Func<IKernel, cdxqm>(rbovs)).OnlyNewServices().LifestyleTransient());
            return container;
        }

        private static teenj GetDefault() => cachedDefault ??= new teenj(btluf.bnljg);

        /// <summary>
        /// The registration is transient, so this check runs again on every resolve. When csrhp is
        /// true the customization comes from kpjlw.aszrk; otherwise the built-in default is used.
        /// </summary>
        private static UICustomization CreateUiCustomization(IKernel kernel)
        {
            yfuef settings = kernel.Resolve<yfuef>();
            if (settings.csrhp) return kpjlw.aszrk();
            return UICustomization.Default;
        }

        /// <summary>
        /// The same qxqnd instance of the resolved fzoqk is exposed under both the slxje and izswk
        /// services.
        /// </summary>
        private static slxje ResolveSlxje(IKernel kernel) => kernel.Resolve<fzoqk>().qxqnd;

        private static jypgl ResolveJypgl(IKernel kernel)
        {
            ieynu config = kernel.Resolve<ieynu>();
            jypgl result;
            // When no ikboe section is present, jppav is used instead of reading kboxx.
            if (config.ikboe == null) result = jypgl.jppav;
            else result = config.ikboe.kboxx;
            return result;
        }

        private static Task<aqrva> LoadConfigurationAsync() => aqrva.ivkul(giwos.dxjjj, true, false);

        /// <summary>
        /// The cast holds because the registration's factory produces an aqrva. The hub context is
        /// resolved on each notification instead of once, and every connected client receives
        /// ConfigurationChanged.
        /// </summary>
        private static void OnConfigurationCreated(IKernel kernel, blkht configuration)
        {
            ((aqrva)configuration).Subscribe(_ => kernel.Resolve<IHubContext<arztb, IRTAppInfoHubClient>>().Clients.All.ConfigurationChanged());
        }

        /// <summary>
        /// The factory wraps CreateController, so each controller request builds a new rqpnz for
        /// the given name.
        /// </summary>
        private static tumow GetControllerFactory() => cachedControllerFactory ??= new tumow(CreateController);

        private static mruwz CreateController(string name) => new rqpnz(name);

        /// <summary>
        /// Grants every request, since hiprs returns true for any arguments.
        /// </summary>
        private class AllowAllAuthorizer : cdxqm
        {
            public bool hiprs(btluf p0, miewx p1) => true;
        }
    }

    /// <summary>
    /// Adapts an IHost to the Win32 service interface and reports back through the service-stopped
    /// callback when the host's run ends.
    /// </summary>
    public class WebAdminWin32Service : IWin32Service
    {
        private readonly IHost host;
        private readonly LoggingSetup loggingSetup;
        private Task runTask;
        public WebAdminWin32Service(IHost host, LoggingSetup loggingSetup)
        {
            this.host = host ?? throw new ArgumentNullException(global::d.s(24878));
            this.loggingSetup = loggingSetup ?? throw new ArgumentNullException(global::d.s(24875));
        }

        /// <summary>
        /// The runtime logger is switched in only after StartAsync succeeds. The finally block
        /// disposes the host even when start or wait throws, and uses async disposal when the host
        /// supports it.
        /// </summary>
        private async Task RunAsync(CancellationToken cancellationToken = default)
        {
            try
            {
                await host.StartAsync(cancellationToken).ConfigureAwait(false);
                loggingSetup.ConfigureRuntimeLogger();
                await host.WaitForShutdownAsync(cancellationToken).ConfigureAwait(false);
            }
            finally
            {
                if (host is IAsyncDisposable asyncDisposable) await asyncDisposable.DisposeAsync().ConfigureAwait(false);
                else host.Dispose();
            }
        }

        public void Start(string[] startupArguments, ServiceStoppedCallback serviceStoppedCallback)
        {
            if (runTask != null) return;
            // ContinueWith runs the callback whether RunAsync completes, faults or is cancelled.
            runTask = RunAsync().ContinueWith(_ => serviceStoppedCallback());
        }

        /// <summary>
        /// The lifetime is fetched before stopping, because the host is disposed once RunAsync
        /// finishes. StopAsync gets a ten-second timeout and is waited on synchronously.
        /// </summary>
        public void Stop()
        {
            if (runTask == null) return;
            runTask = null;
            IDisposable lifetime = host.Services.GetService<IHostLifetime>() as IDisposable;
            host.StopAsync(TimeSpan.FromSeconds(10)).Wait();
            lifetime?.Dispose();
        }

        public string ServiceName => global::d.s(24861);
    }

    /// <summary>
    /// Holds the options and section from Initialize, which the startup and runtime loggers are
    /// built from. ConfigureBootstrapLogger needs neither and can run first.
    /// </summary>
    public class LoggingSetup
    {
        private VerbOptionsBase options;
        private WebLoggingSection loggingSection;
        private bool runtimeLoggerConfigured;

        public void Shutdown()
        {
            Log.CloseAndFlush();
        }

        public void ConfigureBootstrapLogger(VerbOptionsBase verbOptions)
        {
            ReplaceLogger(() => qktix.htrco(verbOptions));
        }

        public void ConfigureStartupLogger()
        {
            EnsureInitialized();
            ReplaceLogger(CreateStartupLogger);
            // Each call adds another handler, so every unhandled exception is logged as fatal by
            // the current global logger.
            AppDomain.CurrentDomain.UnhandledException += static (sender, args) => Log.Logger.Fatal((Exception)args.ExceptionObject, global::d.s(24996));
        }

        public void ConfigureRuntimeLogger()
        {
            EnsureInitialized();
            // Succeeds at most once per instance. A second call throws before touching the logger.
            if (runtimeLoggerConfigured) throw new InvalidOperationException(global::d.s(24845));
            runtimeLoggerConfigured = true;
            ReplaceLogger(CreateRuntimeLogger);
        }

        public void Initialize(VerbOptionsBase verbOptions, WebLoggingSection section)
        {
            options = verbOptions ?? throw new ArgumentNullException(global::d.s(24941));
            loggingSection = section ?? throw new ArgumentNullException(global::d.s(24918));
            // The override is written into the passed section itself, so later loggers built from
            // it use the overridden minimum level.
            if (!verbOptions.LogLevelOverride.HasValue) return;
            section.MinLevel = verbOptions.LogLevelOverride.Value;
        }

        private void EnsureInitialized()
        {
            if (options == null) throw new InvalidOperationException(global::d.s(24899));
            if (loggingSection == null) throw new InvalidOperationException(global::d.s(24899));
        }

        private void ReplaceLogger(Func<ILogger> createLogger)
        {
            // The old logger is flushed and closed before the new one is assigned, so its buffered
            // events are written out first.
            Log.CloseAndFlush();
            Log.Logger = createLogger.Invoke();
        }

        /// <summary>
        /// Startup and runtime loggers differ only in the third argument passed to dehyv.
        /// </summary>
        private ILogger CreateStartupLogger() => qktix.dehyv(options, loggingSection, true);

        private ILogger CreateRuntimeLogger() => qktix.dehyv(options, loggingSection, false);
    }

    /// <summary>
    /// Polls the controller's status every 2000 ms and broadcasts to all hub clients only when it
    /// changes.
    /// </summary>
    public class ServiceStatusBroadcaster : IDisposable
    {
        private readonly IHubContext<arztb, IRTAppInfoHubClient> hubContext;
        private readonly mruwz serviceController;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ServiceStatus currentStatus;
        private readonly CancellationTokenSource cancellation = new CancellationTokenSource();
        public ServiceStatusBroadcaster(IHubContext<arztb, IRTAppInfoHubClient> hubContext, tumow controllerFactory)
        {
            this.hubContext = hubContext ?? throw new ArgumentNullException(global::d.s(24968));
            serviceController = controllerFactory.Invoke(global::d.s(25076));
            // Monitoring begins on the thread pool as soon as the object is constructed and runs
            // until Dispose cancels the token.
            Task.Run(StartMonitoring);
        }

        private async Task MonitorAsync(CancellationToken cancellationToken)
        {
            while (!cancellationToken.IsCancellationRequested)
            {
                // The first poll compares against the enum's default value, so an initial status
                // different from that default is broadcast once.
                ServiceStatus previousStatus = CurrentStatus;
                CurrentStatus = serviceController.cozyj();
                if (previousStatus != CurrentStatus) await hubContext.Clients.All.ReceiveServiceStatus(CurrentStatus.ToString()).ConfigureAwait(false);
                // When cancellation is requested during the delay, Task.Delay throws
                // OperationCanceledException, which ends the monitoring task.
                await Task.Delay(2000, cancellationToken).ConfigureAwait(false);
            }
        }

        public ServiceStatus CurrentStatus
        {
            get => currentStatus;
            private set => currentStatus = value;
        }

        /// <summary>
        /// The controller is disposed before the token is cancelled.
        /// </summary>
        public void Dispose()
        {
            serviceController.Dispose();
            cancellation.Cancel();
        }

        private Task StartMonitoring() => MonitorAsync(cancellation.Token);
    }
}
