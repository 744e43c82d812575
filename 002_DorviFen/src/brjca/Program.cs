/*
 * Sets up and runs the server process. xibsh checks the license and rebuilds the global Serilog
 * logger from configuration. wrfuj builds the rvbkq server and attaches its logger. orssa keeps a
 * host alive, either in the console until Ctrl+C or as a Windows service. The configured log level
 * is used both as the Serilog minimum and, through ToRebexLogLevel, as the server's own log
 * threshold.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Castle.MicroKernel;
using DasMulli.Win32.ServiceUtils;
using Rebex.SftpServer.Cli;
using Serilog;
using Serilog.Events;

namespace brjca
{
    public static class dlmdm
    {
        public static async Task<rvbkq> wrfuj(Castle.MicroKernel.IKernel kernel)
        {
            Rebex.SftpServer.PluginRegistration.RegisterPlugins();
            if (kernel.Resolve<orsci>().sokut() == 0) jnlly.wbzyc.yxnvv(g.w(20449));
            // Falls back to Warning when the configuration has no minimum-level section, and
            // ToRebexLogLevel turns that into zebow.Error.
            var logLevelDuringSetup = kernel.Resolve<irhvq>().mqsqq().jezcx.bmzuy?.xdctg ?? LogEventLevel.Warning;
            var server = new rvbkq { xuqdl = new huoay { aebep = ToRebexLogLevel(logLevelDuringSetup) } };
            var logger = kernel.Resolve<jseiv>();
            var i = $"{g.w(20446)}{hkcby.lchew}{g.w(20259)}{typeof(rvbkq).Assembly.GetName().Version}{g.w(26109)}";
            jnlly.wbzyc.nlyod(i);
            await logger.dnrcx(server).ConfigureAwait(false);
            server.ldejm();
            jnlly.hbbla.bhymi(g.w(20230));
            return server;
        }

        public static void xibsh(VerbOptionsBase verb, IKernel kernel, LogEventLevel? logLevel)
        {
            var license = pivad.ymqak<euefs>(kernel);
            if (license is ooyit)
            {
                // The handler is attached before sevjh runs, so an InvalidLicense raised during
                // that call logs the reason and ends the process with the qoakk.ifcqu exit code.
                license.InvalidLicense += (_, eventArgs) =>
                {
                    var m = g.w(20405);
                    var msg = eventArgs.freip;
                    Serilog.Log.Fatal(m, msg);
                    Environment.Exit((int)qoakk.ifcqu);
                };
                license.sevjh();
                var ctx = pivad.ymqak<zazlb>(kernel);
                // A level given on the command line overrides the configured one for the logger
                // built below; a configuration without a minimum-level section (see wrfuj) has
                // none to override.
                if (logLevel.HasValue) ctx.jezcx.bmzuy?.xdctg = logLevel.Value;
                // The previous logger is flushed and closed before the one built from the verb and
                // configuration replaces it.
                Serilog.Log.CloseAndFlush();
                Serilog.Log.Logger = feogi.alvxs(verb, ctx.jezcx);
            }
            else
            {
                throw new InvalidOperationException(g.w(20040));
            }
            AppDomain.CurrentDomain.UnhandledException += (_, args) => Serilog.Log.Logger.Fatal((Exception)args.ExceptionObject, g.w(20365));
        }

        private static zebow ToRebexLogLevel(LogEventLevel level)
        {
            switch (level)
            {
                case LogEventLevel.Verbose:
                    return zebow.All;
                case LogEventLevel.Debug:
                    return zebow.Debug;
                case LogEventLevel.Information:
                    return zebow.Info;
                // Warning, Error and Fatal all map to zebow.Error; for example, the default
                // Warning from wrfuj yields Error.
                default:
                    return zebow.Error;
            }
        }

        public static void orssa(bool runAsService, Func<IDisposable> host)
        {
            if (!runAsService)
            {
                // The host is disposed when this method returns, and that happens only after
                // Ctrl+C.
                using var runningThings = host();
                WaitForCancelKey();
                return;
            }

            var service = new thrhb(host);
            var serviceHost = new Win32ServiceHost(service);
            serviceHost.Run();
        }

        private static void WaitForCancelKey()
        {
            System.Console.WriteLine(g.w(20397));

            var exitEvent = new ManualResetEvent(false);
            // Setting Cancel stops Ctrl+C from killing the process, so control returns to orssa
            // and its using block disposes the host.
            System.Console.CancelKeyPress += (_, a) => { a.Cancel = true; exitEvent.Set(); };

            exitEvent.WaitOne();
        }
    }
}
