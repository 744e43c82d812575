/*
 * Post-install actions for the server, each a static method that reads shared static configuration
 * and, where needed, resolves services from a Castle Windsor kernel. These actions issue a trial
 * file and open storage from it, delete known data files and then prune empty folders, and rewrite
 * stored endpoint settings. Others install and start either of two Windows services through the
 * server CLI, update a user's roles and show endpoint notices. Three interfaces declare session
 * and settings-writing contracts for other code to implement.
 */
#nullable enable
using System.IO;
using System.Linq;
using System.Net;
using Castle.MicroKernel;
using Rebex.DorviFen.PritemexPostInstaller;
using Rebex.DorviFen.Common.Data.Interface;
using Rebex.SftpServer.ConsoleApp;
using Rebex.SftpServer.ConsoleApp.Cli;
using Rebex.SftpServer.ConsoleApp.Data;
using Rebex.SftpServer.Windows;

namespace Rebex.DorviFen.Postinstaller
{
    public interface IUserSessionFactory
    {
        public IUserSession CreateSession(User user, SessionOptions? options);
    }
    public interface IUserSession
    {
        public SessionRoot? GetRoot();
    }
    public interface ISettingsWriter
    {
        public void WriteSettings(ServerSettings settings);
        public void WriteAccount(AccountSettings account, AccountOptions options);
    }

    public static class CustomActions
    {
        /// <summary>
        /// Issues the trial file under the password given as the raw key, then resolves a storage
        /// factory and returns the storage it creates.
        /// </summary>
        public static IStorage CreateUser(bool overwrite, string password, IKernel kernel)
        {
            // When overwriting, the old file is removed first so that issuing the trial starts
            // from no existing file.
            if (overwrite)
            {
                File.Delete(Configuration.FilenameToUseInsteadOfRegistry);
            }

            var options = new IssueTrialCliOptions() { RawKey = password, Output = Configuration.FilenameToUseInsteadOfRegistry };
            Program.IssueTrial(options);

            var context = kernel.Resolve<IStorageFactory>();
            return context.CreateStorage();
        }

        public static void DeleteStorage()
        {
            // delete only files matching our file names; directories are removed only when empty
            var files = new[]
            {
                Auditing.GeneralFilename, Auditing.IpFilename, Auditing.UserFilename,
                @"Logs\service-*.log",
                @"Temp\*.tmp",
                Configuration.BackupFileDirectoryName + @"\*.xml",
                Configuration.DockerFilename, Configuration.FilenameToUseInsteadOfRegistry,
                WindowsConfiguration.LegacyEventLogSettingFilename,
            };

            foreach (var fileName in files)
            {
                // For @"Logs\service-*.log", baseDir is "Logs" and file is the pattern
                // "service-*.log". A bare file name gives an empty baseDir, so the search runs in
                // the data directory itself.
                var baseDir = Path.GetDirectoryName(fileName) ?? "";
                var file = Path.GetFileName(fileName);
                var directoryPath = Path.Combine(Configuration.ServerDataDirectory, baseDir);

                // Matching is case-insensitive and stays in the one directory, and entries that
                // cannot be accessed are skipped rather than throwing.
                var options = new EnumerationOptions()
                {
                    MatchCasing = MatchCasing.CaseInsensitive,
                    RecurseSubdirectories = false,
                    ReturnSpecialDirectories = false,
                    IgnoreInaccessible = true,
                };

                // GetFiles throws on a missing directory, so absent folders are skipped.
                if (Directory.Exists(directoryPath))
                {
                    var e = Directory.GetFiles(directoryPath, file, options);
                    foreach (var fn in e)
                    {
                        File.Delete(fn);
                    }
                }
            }

            // Runs only after the file deletions, so folders emptied by them can be removed.
            RemoveDirectory(Configuration.ServerDataDirectory);
        }

        /// <summary>
        /// Depth-first pruning: subdirectories are handled before their parent, so a parent left
        /// empty by its children is deleted too. Any directory still holding files is kept,
        /// together with its path.
        /// </summary>
        private static void RemoveDirectory(string directory)
        {
            if (Directory.Exists(directory))
            {
                foreach (var entry in Directory.EnumerateDirectories(directory))
                {
                    RemoveDirectory(entry);
                }

                if (!Directory.EnumerateFileSystemEntries(directory).Any())
                {
                    Directory.Delete(directory);
                }
            }
        }

        public static void StopService()
        {
            Cleanup.EnsureServiceStopped(false);
        }

        public static void WriteEndpoints(SSHEndpointConfiguration sshEndpointConfiguration,
            WAEndpointConfiguration waEndpointConfiguration)
        {
            // Existing endpoint settings are cleared first, so a configuration left on its default
            // ends with nothing stored for it.
            SftpServerSettingHelper.DeleteEndpoints(Configuration.EndpointsSettingName, Configuration.SettingsKey);

            if (!sshEndpointConfiguration.UseDefault)
            {
                SftpServerSettingHelper.AddEndpointsToStorage(Configuration.EndpointsSettingName, sshEndpointConfiguration.GetEndpoints());
            }

            if (!waEndpointConfiguration.UseDefault)
            {
                SftpServerSettingHelper.AddWaEndpointsToStorage(Configuration.WaEndpointsSettingName, waEndpointConfiguration.GetEndpoints());
            }
        }

        public static void DefaultRestApiEndpoint()
        {
            // Removes the stored REST API endpoints and writes no replacement.
            SftpServerSettingHelper.DeleteEndpoints(Configuration.RestApiEndpointsSettingName, Configuration.SettingsKey);
        }

        /// <summary>
        /// The two InstallService and StartService overloads differ only in the service title and
        /// the ini file name handed to the CLI.
        /// </summary>
        public static void InstallService(ServiceConfiguration serviceConfiguration)
        {
            var cli = new SftpServerCli(ServiceTitles.Title, Configuration.RecommendedIniFilename, ProductInfo.Version);
            cli.SvcInstall(serviceConfiguration.ToOptions());
        }

        public static void InstallService(WAServiceConfiguration serviceConfiguration)
        {
            var cli = new SftpServerCli(ServiceTitles.WaTitle, "Rebex.FileServer.ConsoleApp.ini", ProductInfo.Version);
            cli.SvcInstall(serviceConfiguration.ToOptions());
        }

        public static void StartService(ServiceConfiguration serviceConfiguration)
        {
            var cli = new SftpServerCli(ServiceTitles.Title, Configuration.RecommendedIniFilename, ProductInfo.Version);
            cli.SvcStart();
            // Started is set only if SvcStart returns without throwing.
            serviceConfiguration.Started = true;
        }

        public static void StartService(WAServiceConfiguration serviceConfiguration)
        {
            var cli = new SftpServerCli(ServiceTitles.WaTitle, "Rebex.FileServer.ConsoleApp.ini", ProductInfo.Version);
            cli.SvcStart();
            serviceConfiguration.Started = true;
        }

        public static void ConfigureUser(IKernel kernel, UserSetupConfiguration userSetupConfiguration)
        {
            var repository = kernel.Resolve<IUserRepository>();
            var user = userSetupConfiguration.ToUser(repository);
            // Admin access replaces whatever roles ToUser produced with only "admin". Otherwise
            // those roles are saved unchanged.
            if (userSetupConfiguration.AdminAccess)
            {
                user.Roles = new[] { "admin" };
            }

            repository.UpdateUser(user);
        }

        public static void ShowNotificationWhenSshEndpointChanged(bool showSsh, bool showWa, SSHEndpointConfiguration sshEndpointConfiguration, WAEndpointConfiguration waEndpointConfiguration)
        {
            // The two notices are independent, so one, both or neither may be shown.
            if (showSsh)
            {
                EndpointChangeNotifier.Show("Preconfigured endpoint is:", Configuration.UserDefinedEndpoints.Ssh, sshEndpointConfiguration.IPEndPoints);
            }

            if (showWa)
            {
                EndpointChangeNotifier.Show("Preconfigured REST API endpoint is:", Configuration.UserDefinedEndpoints.Wa, waEndpointConfiguration.IPEndPoints);
            }
        }
    }

    public delegate bool IPAddressFilter(IPAddress ipAddress);
}
