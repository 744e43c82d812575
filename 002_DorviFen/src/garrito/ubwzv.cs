/*
 * Process entry point. It builds an early logger from command-line flags, creates the Windsor
 * kernel and parses a verb. It then runs the verb under the Windows service host, or in the
 * console until Ctrl+C. For the run verb it first starts license watching and rebuilds the logger
 * from configuration. Exit codes are 1000 when no verb is parsed, -1 or a code from ddrvj when an
 * exception is caught, and 0 otherwise.
 */
using System;
using System.IO;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading;

using Castle.MicroKernel;
using Castle.MicroKernel.ComponentActivator;
using Castle.Windsor;

using DasMulli.Win32.ServiceUtils;

using FluentValidation;

using Rebex.SftpServer;
using Rebex.SftpServer.Cli;
using Rebex.SftpServer.ConsoleApp;
using Rebex.SftpServer.ConsoleApp.Cli;
using Rebex.SftpServer.ConsoleApp.Cli.Help;
using Rebex.SftpServer.Licensing;
using Rebex.SftpServer.ProjectIntegration;

using Serilog;
using Serilog.Events;

namespace garrito
{
    internal class ubwzv
    {
        private static int Main(string[] args)
        {
            bool verboseLogging = ljowx.vslud(args);
            bool insufficientPermissions = ljowx.xvxcj(args);
            string logDir = ljowx.qqbkt(args);

            // Set before the container is built, so startup and parsing errors are logged. The run
            // verb replaces it at the ffowk call.
            Log.Logger = ibegb.gyzbz(verboseLogging, insufficientPermissions, logDir);

            bool stopOnExit = false;

            PluginRegistration.RegisterPlugins();

            try
            {

                var kernel = tsthu.sszwd().Kernel;

                var handler = new Rebex.SftpServer.ConsoleApp.ConsoleAppVerbHandler(kernel);

                var verb = ljowx.otijs<VerbOptionsBase>(ConsoleAppVerbHandler.SupportedVerbTypes, args,
                    Path.Combine(HelpProvider.EnvVarHelp, HelpProvider.EnvVarLicenseFile));

                // A null verb means nothing is run and the process returns 1000.
                if (verb == null) return 1000;

                if (verb is RunCliOptions)
                {
                    {
                        //event handler for invalid license
                        var licenceWatcher = kernel.oilqm<fxpgs>();
                        // An invalid license logs the reason and ends the process with exit code
                        // 5.
                        licenceWatcher.InvalidLicense += (sender, e) =>
                        {
                            Log.Fatal("Invalid license: {0}", e.obxca);
                            Environment.Exit(5);
                        };

                        licenceWatcher.hnrbs();
                    }

                    var config = kernel.oilqm<xjmjc>();
                    // Must come before ffowk, which builds the logger from cpbwf. The verbose flag
                    // only raises the level when the rsdmg section exists.
                    if (verboseLogging && config.cpbwf?.rsdmg != null) config.cpbwf.rsdmg.ccksh = LogEventLevel.Verbose;

                    Log.Logger = ibegb.ffowk(config.cpbwf);
                }

                if (verb.RunAsService)
                {
                    // Under the service host, the verb is started through the callback given to
                    // vpucx rather than directly.
                    var service = new vpucx(
                        () => handler.HandleVerb(verb));
                    var serviceHost = new Win32ServiceHost(service);

                    serviceHost.Run();
                }
                else
                {
                    // Only the console path can ask for a key press on exit. The service path
                    // leaves stopOnExit false.
                    stopOnExit = verb.WaitForKeyPressUponExit;

                    var handleVerbExecution = handler.HandleVerb(verb);

                    WaitForExit(handleVerbExecution);
                }

            }
            catch (ComponentActivatorException caEx)
            {
                //unwrap
                var wwEx = Unwrap<TargetInvocationException>(Unwrap<Exception>(Unwrap<ComponentActivatorException>(caEx)));

                // Unwrap compares exact types. It peels ComponentActivatorException, then an inner
                // exception of exactly type Exception, then TargetInvocationException. If any
                // level differs, wwEx is null and caEx itself is logged.
                Log.Error(wwEx ?? caEx, "Failed to run the command. Exit code: {0}.");
                return -1;
            }
            catch (ValidationException valEx)
            {
                // When ddrvj returns true, nothing is logged here. A null exitCode becomes -1.
                if (!valEx.ddrvj(true, out int? exitCode)) Log.Error("Validation error: {Message}", valEx.Message);
                return exitCode ?? -1;
            }
            catch (Exception ex)
            {
                if (!ex.ddrvj(true, out int? exitCode)) Log.Error(ex, ex.Message);
                return exitCode ?? -1;
            }
            finally
            {
                // Logs are flushed before the optional key wait, so all output is written while
                // the console stays open.
                Log.CloseAndFlush();
                if (stopOnExit)
                {
                    Console.WriteLine("\r\nProcess completed. Press any key to continue...");
                    Console.ReadKey(true);
                }
            }

            return 0;
        }

        private static void WaitForExit(IDisposable running = null)
        {
            while (true)
            {

                // A null handle returns at once, without waiting or disposing.
                if (running == null) return;

                string message = PureMessages.ReceivedStopCommand;
                Console.WriteLine(message);

                var stopRequested = new ManualResetEvent(false);

                Console.CancelKeyPress += (o, e) =>
                {
                    // Cancelling stops Ctrl+C from ending the process. WaitOne then returns and
                    // the running verb gets disposed.
                    e.Cancel = true;
                    stopRequested.Set();
                };

                stopRequested.WaitOne();
                break;

            }

            try
            {
                // Any exception thrown while disposing is discarded.
                running.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Matches the exact runtime type, not subclasses, and returns its InnerException. Any
        /// other type, or null input, gives null.
        /// </summary>
        internal static Exception Unwrap<TException>(Exception exception)
        {
            if (exception != null && exception.GetType() == typeof(TException))
                return exception.InnerException;
            return null;
        }

    }
}
