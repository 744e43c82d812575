/*
 * Serves as the process entry point. It builds the logger from command-line flags, registers
 * plugins, creates the container and parses the requested verb. The verb then runs either under a
 * Win32 service host or in the console until Ctrl+C. Each failure is mapped to an exit code, and
 * the log is always flushed before any final key-press prompt.
 */
namespace wypqm
{
    using DasMulli.Win32.ServiceUtils;
    using FluentValidation;
    using Rebex.SftpServer;
    using Rebex.SftpServer.Cli;
    using Rebex.SftpServer.ConsoleApp;
    using Rebex.SftpServer.ConsoleApp.Cli;
    using Serilog;
    using System;
    using System.IO;
    using System.Reflection;
    using System.Threading;

    internal class Program
    {
        private static int Main(string[] p0)
        {
            var shortCircuitTransient = bdiog.dgktv(p0);
            var silent = bdiog.rbusw(p0);
            var theme = bdiog.qfbmj(p0);
            // The logger is set up before anything else so that failures during container setup or
            // parsing can still be logged.
            Log.Logger = sudut.ywosn(shortCircuitTransient, silent, theme);

            #region special case: register plugins

            PluginRegistration.RegisterPlugins();

            #endregion

            #region main body

            var waitForKeyPressUponExit = false;
            try
            {
                var z = ContainerConfiguration.CreateContainer();
                var ct = z.Kernel;
                var rc = new ConsoleAppVerbHandler(ct);
                var verbInstance = bdiog.mclkw<VerbOptionsBase>(ConsoleAppVerbHandler.SupportedVerbTypes, p0,
                    Path.Combine(global::g.ad(12855), global::g.ad(12876)));
                // A return value of 1000 means no verb could be parsed.
                if (verbInstance is null) return 1000;

                #region override logger

                // Only the run verb swaps in a logger built from the configured settings. With the
                // short-circuit flag, the configured level is forced to Verbose first.
                if (verbInstance is RunCliOptions)
                {
                    var loggerSwitch = ktika.wizod<ueirn>(ct);
                    ((mzmlo)loggerSwitch).jzzow = true;
                    loggerSwitch.pmhcf();
                    var settings = ktika.wizod<jjity>(ct);
                    if (shortCircuitTransient) settings.vutsc.mlrni.yyurq = global::Serilog.Events.LogEventLevel.Verbose;
                    Log.Logger = sudut.enshk(settings.vutsc);
                }

                #endregion

                if (verbInstance.RunAsService)
                {
                    // The service path never sets waitForKeyPressUponExit, so the finally block
                    // does not prompt.
                    var service = new Win32ServiceHost(new jdbsw(() => rc.HandleVerb(verbInstance)));
                    service.Run();
                    return 0;
                }

                // This is assigned before HandleVerb runs, so the prompt still appears if
                // HandleVerb throws.
                waitForKeyPressUponExit = verbInstance.WaitForKeyPressUponExit;
                var disposable = rc.HandleVerb(verbInstance);

                WaitAndDispose(disposable);
                return 0;
            }
            catch (global::Castle.MicroKernel.ComponentActivator.ComponentActivatorException ex)
            {
                // The unwrapping descends in three steps: from an exact
                // ComponentActivatorException to its inner exception, then through an inner of
                // exact type Exception, then through an exact TargetInvocationException to its
                // inner. If any step does not match, the result is null and the original exception
                // is logged instead.
                var cx = UnwrapInner<TargetInvocationException>(UnwrapInner<Exception>(UnwrapInner<global::Castle.MicroKernel.ComponentActivator.ComponentActivatorException>(ex)));
                Log.Error(cx ?? ex, global::g.ad(12866));
                return -1;
            }
            catch (ValidationException ex)
            {
                if (!wicqk.wfdpe(ex, true, out var cx)) Log.Error(global::g.ad(12928), ex.Message);
                // The exit code is cx when wfdpe supplies one, and -1 otherwise.
                return cx ?? -1;
            }
            catch (Exception ex)
            {
                if (!wicqk.wfdpe(ex, true, out var cx3)) Log.Error(ex, ex.Message);
                return cx3 ?? -1;
            }
            finally
            {
                // The log is flushed before the prompt, so log output appears before the process
                // waits for a key.
                Log.CloseAndFlush();
                if (waitForKeyPressUponExit)
                {
                    Console.WriteLine(global::g.ad(12948));
                    Console.ReadKey(true);
                }
            }

            #endregion
        }

        /// <summary>
        /// Returns immediately when there is nothing to dispose. Otherwise it blocks until Ctrl+C
        /// and then disposes the object, swallowing any exception that Dispose throws.
        /// </summary>
        private static void WaitAndDispose(IDisposable? p0 = null)
        {
            if (p0 is null) return;

            Console.WriteLine(global::g.ad(13003));
            var isPressed = new ManualResetEvent(false);
            Console.CancelKeyPress += (_, ev) =>
            {
                // Cancelling the event keeps the process alive so that Dispose can run after the
                // wait ends.
                ev.Cancel = true;
                isPressed.Set();
            };
            isPressed.WaitOne();

            try
            {
                p0.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// The type must match exactly, so a subclass of TException is not unwrapped and null is
        /// returned.
        /// </summary>
        internal static Exception UnwrapInner<TException>(Exception p0) =>
            p0 != null && p0.GetType() == typeof(TException) ? p0.InnerException : null;
    }
}
