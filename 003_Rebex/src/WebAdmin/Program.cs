// The start of the web admin (built alone in 003_Rebex/WebAdmin.csproj): parses the runner's verbs with the server's
// parser (044's, through VerbParser, as the server's start does), reads the web configuration of the data folder and
// hands the verb to the runner (garrito.CliRunner), which builds the web host for `run`.
using System;
using FluentValidation;
using garrito;
using Rebex.SftpServer.Cli;
using Rebex.SftpServer.ConsoleApp;
using Rebex.SftpServer.WebConfig;
using Serilog;
using AppPaths = mhtpo.AppPaths;

namespace WebAdmin;

internal static class Program
{
    private static int Main(string[] args)
    {
        Log.Logger = new LoggerConfiguration().WriteTo.Console().CreateLogger();
        try
        {
            // No verb, or --help, shows a man page of <program folder>/man (dorvifenwa.md for the program).
            if (!VerbParser.TryGetOptions(VerbParser.Parse(CliRunner.Verbs, args), "dorvifenwa", out var options))
                return (int)ExitCode.InvalidArguments;
            if (options == null)
                return (int)ExitCode.Success;
            var webConfiguration = WebConfiguration.Load(AppPaths.WebConfigPath);
            // A file that the web configuration's validator refuses ends the start with its messages.
            new WebConfigurationValidator().ValidateAndThrow(webConfiguration);
            // The admin's own log, a file a day in the folder of the web configuration's logging section.
            if (webConfiguration.Logging?.NormalizedLocation is string logFolder)
                Log.Logger = new LoggerConfiguration().WriteTo.Console().WriteTo.RollingFile(System.IO.Path.Combine(logFolder, Rebex.SftpServer.AdminWeb.LogLocation.WebAdminLogPattern)).CreateLogger();
            new CliRunner(webConfiguration).Execute(options);
            return (int)ExitCode.Success;
        }
        catch (Exception ex)
        {
            return (int)ErrorHandler.Handle(ex);
        }
        finally
        {
            Log.CloseAndFlush();
        }
    }
}
