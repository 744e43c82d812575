/*
 * Parses the command line in two passes. The first pass sets console output and a provisional
 * logger, and plugins are loaded before the second, full pass. After that, the logger is rebuilt
 * from the final options, the container is created, and the chosen verb is run. The run verb goes
 * through the console/service-mode handler. Exceptions become exit codes, and logs are flushed on
 * every exit path.
 */
using System;
using System.IO;
using Castle.MicroKernel;
using Rebex.SftpServer;
using Rebex.SftpServer.Cli;
using Rebex.SftpServer.ConsoleApp;
using Rebex.SftpServer.ConsoleApp.Cli;
using Serilog;

namespace DorviFen;

internal class Program
{
    private static int HandleVerbOptions(string[] args)
    {
        PreParseResult preParseResult = CliParser.PreParse(ConsoleAppVerbHandler.SupportedVerbTypes, args);
        // Falls back to baseline options when the first pass yields no verb options, so output and
        // logging still get settings.
        VerbOptionsBase verbOptionsBase = preParseResult.ParsedOptions as VerbOptionsBase ?? new VerbOptionsBaseline();
        bool restrictedVersionOutput = verbOptionsBase.OutputRestricted && preParseResult is VersionPreParseResult;
        bool noColor = verbOptionsBase.NoColor;
        ConsoleOutput.Configure(restrictedVersionOutput, noColor);
        Log.Logger = CliLoggerFactory.Create(verbOptionsBase);
        // Load plugins
        PluginRegistration.RegisterPlugins();
        try
        {
            try
            {
                VerbOptionsBase parsedOptions = null;
                // Bad arguments and a missing verb each return their own exit code before any
                // container is built.
                if (!CliParser.TryParse(preParseResult, Path.Combine("CONFIG_DIRECTORY", "CONFIG_FILE"), ref parsedOptions))
                    return (int)ExitCode.InvalidArguments;
                if (parsedOptions == null)
                    return (int)ExitCode.NoVerb;
                // Flushes the provisional logger before it is replaced by one built from the fully
                // parsed options.
                Log.CloseAndFlush();
                Log.Logger = CliLoggerFactory.Create(parsedOptions);

                IKernel kernel = Ioc.Container.CreateAndConfigureContainer().Kernel;

                var consoleAppVerbHandler = new ConsoleAppVerbHandler(kernel);
                if (parsedOptions is RunCliOptions runCliOptions)
                {
                    WindowsConsoleCtrlHandler.Init(parsedOptions, kernel, verbOptionsBase.LogLevelOverride);
                    // The verb is passed as a delegate, so the console/service handler decides
                    // when it runs.
                    WindowsConsoleCtrlHandler.HandleConsoleServiceMode(runCliOptions.RunAsService, () => consoleAppVerbHandler.HandleVerb(parsedOptions));
                }
                else
                {
                    // The returned disposable is kept in a local and is not disposed here.
                    IDisposable disposable = consoleAppVerbHandler.HandleVerb(parsedOptions);
                }
            }
            catch (Exception ex)
            {
                return (int) ErrorHandling.HandleExceptionAndDetermineExitCode(ex);
            }
        }
        finally
        {
            // The finally block also runs on the early returns above, so logs are flushed and any
            // requested key-press wait happens on every path.
            Log.CloseAndFlush();
            verbOptionsBase.WaitForKeyPressIfRequested();
        }
        return 0;
    }
}
