/*
 * Prepares and checks the application's configuration before it runs. Missing YAML config files
 * are copied from the templates directory, and both YAML files are parsed to catch syntax and type
 * errors. Then a Windsor container is built, and the server settings, users and server are
 * validated from the services it resolves. CheckConfiguration sets that order, so a YAML error
 * stops the run before the container is ever built. Each step is wrapped in ConsoleSteps, which
 * reports its progress on the console.
 */
using Castle.MicroKernel;
using Castle.Windsor;
using FluentValidation;
using Rebex.SftpServer.Users;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using YamlDotNet.Core;

namespace garrito
{   
    /// <summary>
    /// Provides management commands
    /// </summary>
    public static class ManagementCommands
    {
        /// <summary>
        /// Validates Users configuration
        /// </summary>
        public static void ValidateUsersConfig()
        {
            ConsoleSteps.Run("Validating users .yml config file", () =>
            {
                try
                {
                    var path = AppPaths.UsersConfigFile;
                    UsersYaml.Parse(File.ReadAllText(path), true);
                }
                catch (YamlException ex)
                {
                    // A YAML failure is printed as a readable message with its line number,
                    // logged, and rethrown with `throw;` so the original stack trace is kept.
                    PrintYamlError(ex);
                    ErrorHandler.Log(ex);
                    throw;
                }
            });
        }

        /// <summary>
        /// Validates WebServer configuration
        /// </summary>
        public static void ValidateWebServerConfig()
        {
            ConsoleSteps.Run("Validating webserver .yml config file", () =>
            {
                try
                {
                    var path = AppPaths.WebServerConfigFile;
                    // Loading and rule validation are separate steps, so a YAML parse error takes
                    // the YamlException path, while a rule failure from ValidateAndThrow passes
                    // through uncaught.
                    var config = Rebex.SftpServer.WebConfig.WebConfiguration.LoadOrDefault(path);
                    // No error happened in LoadOrDefault? Lets run validation
                    DefaultValidatorExtensions.ValidateAndThrow(new WebServerValidator(), config);
                }
                catch (YamlException ex)
                {
                    PrintYamlError(ex);
                    ErrorHandler.Log(ex);
                    throw;
                }
            });
        }

        /// <summary>
        /// The ServerCheck instance comes from the given kernel, so the kernel must still be
        /// undisposed when this runs.
        /// </summary>
        public static void CheckServer(IKernel kernel)
            => ConsoleSteps.Run("Checking server", () => Bootstrapper.Resolve<ServerCheck>(kernel).Run());

        public static void ValidateServerSettings(ServerSettings settings)
            => ConsoleSteps.Run("Validating server settings", () => ConfigValidation.ValidateServer(settings));

        public static void ValidateUsers(IEnumerable<User> users, IValidator<User> validator)
        {
            // The predicate treats an empty result array as success; the results are printed
            // afterwards in every case.
            var results = ConsoleSteps.Evaluate("Validating users", () => ConfigValidation.ValidateUsers(users, validator), static r => r.Length == 0);
            ConfigValidation.Print(results);
        }

        public static void EnsureUsersConfig(bool interactive)
        {
            // An existing users file is never overwritten, and in that case key generation is not
            // reached either.
            if (File.Exists(AppPaths.UsersConfigFile))
                return;
            ConsoleSteps.Run("Creating users .yml config file", () => File.Copy(Path.Join(AppPaths.TemplatesDirectory, "files.yml"), AppPaths.UsersConfigFile));
            // In interactive mode the user is asked before keys are generated; otherwise keys are
            // generated only when the keys directory is missing or holds no files.
            if (interactive)
            {
                if (ConsoleSteps.Confirm("Generate keys?", true))
                    KeyGenerator.Generate(AppPaths.KeysDirectory, true);
            }
            else if (!HasKeys())
                KeyGenerator.Generate(AppPaths.KeysDirectory, true);
        }

        public static void EnsureHttpSysConfig()
        {
            if (File.Exists(AppPaths.HttpSysConfigFile))
                return;
            ConsoleSteps.Run("Creating httpsys .yml config file", () => File.Copy(Path.Join(AppPaths.TemplatesDirectory, "httpsys.yml"), AppPaths.HttpSysConfigFile));
        }

        public static void EnsureWebServerConfig()
        {
            if (File.Exists(AppPaths.WebServerConfigFile))
                return;
            ConsoleSteps.Run("Creating webserver .yml config file", () => File.Copy(Path.Join(AppPaths.TemplatesDirectory, "webserver.yml"), AppPaths.WebServerConfigFile));
        }

        private static void PrintYamlError(YamlException exception)
        {
            if (!(exception.InnerException is null))
            {
                var inner = exception.InnerException;
                string? message = default;
                // For a serialization error whose message matches PrecomputedValueError, only the
                // quoted part is shown, e.g. "Precomputed value does not match 'Port' here" gives
                // "Configuration error: Port".
                if (inner is SerializationException && PrecomputedValueError.IsMatch(inner.Message))
                    message = string.Format("Configuration error: {0} (YAML line: {1})", PrecomputedValueError.Match(inner.Message).Groups[1].Value, exception.Start.Line);
                else if (inner is InvalidCastException)
                    message = string.Format("Configuration error: Invalid Type (YAML line: {0})", exception.Start.Line);
                else if (inner is ArgumentException && exception.InnerException.Message.Contains("key"))
                    message = string.Format("Configuration error: {1} (YAML line: {0})", exception.Start.Line, inner.Message);
                else if (inner is FormatException)
                    message = string.Format("Configuration error: Invalid Value (YAML line: {0}) - {1}", exception.Start.Line, inner.Message);
                else if (inner is OverflowException)
                    message = string.Format("Configuration error: Invalid Value (YAML line: {0}) - {1}", exception.Start.Line, inner.Message);

                // When no known inner exception type matched, the full exception text is written,
                // followed by the inner message.
                if (message is { })
                    WriteError(message);
                else
                {
                    WriteError(exception.ToString());
                    if (!(exception.InnerException is null))
                        WriteError(exception.InnerException.Message);
                }
            }
            else
                WriteError(exception.ToString());
        }

        /// <summary>
        /// Creates and returns loaded castle container
        /// </summary>
        public static IKernel CreateKernel()
            => ConsoleSteps.Evaluate<IWindsorContainer>("Loading services", static () => ServiceInstaller.Install(Bootstrapper.Register(new WindsorContainer())), null).Kernel;

        /// <summary>
        /// Order matters: the files must exist before they are validated, and the kernel is
        /// disposed once the checks inside the using block finish.
        /// </summary>
        public static void CheckConfiguration(bool interactive)
        {
            EnsureUsersConfig(interactive);
            EnsureHttpSysConfig();
            EnsureWebServerConfig();
            ValidateUsersConfig();
            ValidateWebServerConfig();
            using (var kernel = CreateKernel())
            {
                var repository = kernel.Resolve<UserRepository>();
                var settings = kernel.Resolve<ServerSettings>();
                var validator = kernel.Resolve<IValidator<User>>();
                ValidateServerSettings(settings);
                ValidateUsers(repository.GetUsers(), validator);
                CheckServer(kernel);
            }
        }

        /// <summary>
        /// The greedy `.+` before the quote means that with several quoted parts the last one is
        /// captured, and at least one character must follow the closing quote.
        /// </summary>
        private static readonly Regex PrecomputedValueError = new(@"^Precomputed .+ does not.+'(.+)'.+$", RegexOptions.Compiled);

        /// <summary>
        /// Only files directly in the keys directory count; subdirectories and their contents are
        /// ignored.
        /// </summary>
        internal static bool HasKeys()
        {
            if (!Directory.Exists(AppPaths.KeysDirectory))
                return false;
            var directory = new DirectoryInfo(AppPaths.KeysDirectory);
            return directory.GetFiles().Length > 0;
        }

        /// <summary>
        /// Every error goes to the console in red through ConsoleSteps; it is not logged here.
        /// </summary>
        internal static void WriteError(string? message) => ConsoleSteps.WriteLine(ConsoleColor.Red, message);
    }
}
