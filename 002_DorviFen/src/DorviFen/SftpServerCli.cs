/*
 * Main parses the verb on the command line, applies its options to a settings object, builds the
 * container and hands the verb to ConsoleAppVerbHandler. The run verb follows its own path: it
 * layers the run options, prepares logging, prints a banner, starts the license check and runs the
 * server through ServerHost until it stops. Every other verb must finish synchronously and return
 * null. Exceptions are turned into an exit code by ErrorHandler. The finally block waits for a key
 * press if one was requested and cleans up the settings on every path, including the early
 * returns.
 */
using System;
using System.IO;
using Castle.MicroKernel;
using Rebex.SftpServer;
using Rebex.SftpServer.Cli;
using Rebex.SftpServer.ConsoleApp;
using Rebex.SftpServer.ConsoleApp.Cli;
using Spectre.Console;
using VerbParseResult = Rebex.CmdParse.ParseResult;
using ParsedVerbResult = Rebex.CmdParse.Parsed;
using ConsoleOutput = zalbenor.Output;
using AppPaths = mhtpo.AppPaths;
using ServerConfiguration = bovsh.ServerConfiguration;
using Path = System.IO.Path;

namespace DorviFen;

/// <summary>
/// Command line entry point of the SFTP server.
/// </summary>
internal class SftpServerCli
{
    /// <summary>
    /// Parse and process the command line arguments.
    /// </summary>
    /// <param name="commandLineArguments">What did the user submit for
    /// our execution?</param>
    /// <returns>Integer Result Code</returns>
    private static int Main(string[] commandLineArguments)
    {
        VerbOptionsBase runtimeConfigOptions;

        VerbParseResult parseResult =
            VerbParser.Parse(ConsoleAppVerbHandler.SupportedVerbTypes,
                commandLineArguments);
        // A failed parse still yields a baseline options object, so NoColor and the key-press wait
        // in finally also work for invalid input.
        runtimeConfigOptions =
            parseResult.Instance as VerbOptionsBase ?? new VerbOptionsBaseline();
        if (runtimeConfigOptions.NoColor) ConsoleOutput.DisableColors();
        // Screen output is suppressed only when the arguments actually parsed as a verb.
        if (runtimeConfigOptions.OutputRestricted && parseResult is ParsedVerbResult)
            ConsoleOutput.Screen.Suppress();
        var appSettings = new settings();
        appSettings.ApplyOptions(runtimeConfigOptions);
        PluginRegistration.RegisterPlugins();
        try
        {
            // The main man page (man/dorvifen.md) is shown when no verb parses or a verb without its own
            // page asks for help.
            if (!VerbParser.TryGetOptions(parseResult,
                    "dorvifen",
                    out var verbOptions))
                return (int)ExitCode.InvalidArguments;

            if (verbOptions == null) return (int)ExitCode.NoVerb;
            // Override appsettings with the verb-specific options.
            appSettings.ApplyOptions(verbOptions);

            IKernel kernel =
                ContainerSetup.CreateContainer(appSettings).Kernel;

            var consoleAppVerbHandler =
                new ConsoleAppVerbHandler(kernel);

            if (verbOptions is RunCliOptions)
            {
                // The verb's run options are layered over the configuration's DefaultRunOptions
                // before logging is prepared from the configuration.
                appSettings.ApplyRunOptions(verbOptions,
                    KernelExtensions.Get<ServerConfiguration>(kernel).DefaultRunOptions);
                appSettings.Prepare(KernelExtensions.Get<ServerConfiguration>(kernel).Logging);

                ConsoleOutput.Screen.Markup(
                    $"[white]SftpServer × weatherterm~~institutiondemo v'{BuildInfo.Version}' [/][grey89]'{typeof(IServerPlugin).Assembly.GetName().Version}'[/]");
                ConsoleOutput.Screen.Markup($"User home: [yellow]{AppPaths.HomeDirectory.EscapeMarkup()}[/]\n");
                ConsoleOutput.Screen.Markup(
                    $"FS root: [underline][yellow]{AppPaths.ConfigFile.EscapeMarkup()}[/][/]\n");
                ConsoleOutput.Screen.Markup(
                    $"RAM disk absolute path: [underline][yellow]{AppPaths.RamDiskPath.EscapeMarkup()}[/][/]\n");

                ServerHost.CheckLicense(kernel);
                ServerHost.Run(verbOptions.RunAsService,
                    () =>
                    {
                        IDisposable server =
                            consoleAppVerbHandler.HandleVerb(verbOptions);
                        // A run verb must return a server object to keep alive, and MarkStarted is
                        // called only once such an object exists.
                        if (server == null)
                            throw new
                                InvalidOperationException(
                                    "Verb handler returned null.");

                        appSettings.MarkStarted();
                        return server;
                    });
            } else
            {
                IDisposable disposable
                    = consoleAppVerbHandler.HandleVerb(verbOptions);

                // Non-run verbs must not return anything to dispose, because nothing on this path
                // would keep or dispose it.
                if (disposable != null)
                    throw new
                        InvalidOperationException(
                            "Verb handler returned not-null.");
            }
        } catch (Exception ex)
        {
            return (int)ErrorHandler.Handle(ex);
        } finally
        {
            runtimeConfigOptions.WaitForKeyPressIfRequested();

            appSettings.Cleanup();
        }

        // Zero is reached only after a verb was handled without an exception; console run mode
        // gets here after Ctrl+C.
        return 0;
    }
}
