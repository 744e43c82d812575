/*
 * Holds the startup steps the CLI uses for the server: starting the plugins, checking the license,
 * and the run loop that keeps the server alive, either as a Windows service or in the console
 * until Ctrl+C. Run receives a start delegate that returns the server as an IDisposable. In
 * console mode it disposes that server once the wait ends.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Castle.MicroKernel;
using DasMulli.Win32.ServiceUtils;
using Nito.Disposables;
using Rebex.SftpServer;
using Serilog;
using ServiceAdapter = NorlenexSftp.Service.RunnerService;
using ConsoleOutput = zalbenor.Output;
using Rebex.SftpServer.Cli;
using AccountRegistry = Rebex.SftpServer.Users.IUserStore;

namespace DorviFen;

public static class ServerHost
{
    /// <summary>
    /// Registers the plugins, loads and starts them.
    /// Disposing the result disposes the started plugins.
    /// </summary>
    public static async Task<IDisposable> StartPluginsAsync(IKernel kernel)
    {
        PluginRegistration.RegisterPlugins();

        // An empty account list only prints a warning, and startup continues.
        if (kernel.Resolve<AccountRegistry>().Count() == 0)
            ConsoleOutput.Screen.Warning("No user accounts are configured.");

        ServerValidator loader = kernel.Resolve<ServerValidator>();
        IServerPlugin[] plugins = await loader.LoadPluginsAsync().ConfigureAwait(false);

        foreach (IServerPlugin plugin in plugins)
        {
            plugin.Start();
        }

        ConsoleOutput.Screen.Success("Plugins started.");

        // Plugins are disposed in the same order in which they were started.
        return Disposable.Create(() =>
        {
            foreach (IServerPlugin plugin in plugins)
            {
                plugin.Dispose();
            }
        });
    }

    /// <summary>
    /// Starts the license check; an invalid license terminates the process.
    /// </summary>
    public static void CheckLicense(IKernel kernel)
    {
        ILicenseChecker checker = KernelExtensions.Get<ILicenseChecker>(kernel);
        if (checker is not LicenseChecker)
            throw new InvalidOperationException("Unexpected license checker.");

        // The handler is attached before Start so that an invalid-license event raised during the
        // check can still reach it. The handler logs the reason and exits the process with the
        // InvalidLicense code.
        checker.InvalidLicense += (_, e) =>
        {
            Log.Fatal("Invalid license: {Reason}", e.Reason);
            Environment.Exit((int)ExitCode.InvalidLicense);
        };
        checker.Start();
    }

    /// <summary>
    /// Runs the server either as a Windows service or in the console until Ctrl+C.
    /// </summary>
    public static void Run(bool runAsService, Func<IDisposable> start)
    {
        if (runAsService)
        {
            // In service mode the start delegate is handed to the adapter, and host.Run blocks for
            // the life of the service.
            var host = new Win32ServiceHost(new ServiceAdapter(start));
            host.Run();
            return;
        }

        IDisposable server = start();
        WaitForCancel();
        server.Dispose();
    }

    private static void WaitForCancel()
    {
        Console.WriteLine("Press Ctrl+C to stop.");
        var stopped = new ManualResetEvent(false);
        Console.CancelKeyPress += (_, e) =>
        {
            // Cancelling the event keeps the process from terminating, so Run can go on to dispose
            // the server.
            e.Cancel = true;
            stopped.Set();
        };
        stopped.WaitOne();
    }
}
