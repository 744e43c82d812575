/*
 * Works out where the server keeps its data, configuration, license, user database, alias and log
 * files, and turns relative paths into absolute ones. The data directory is resolved once, on
 * first read. The static constructor reads DataDirectory and AppDirectory to fix the alias, web
 * config, default config and log paths. Because reaching the AppDirectory setter runs that
 * constructor first, those stored paths and the data directory always come from the executing
 * assembly's location, and a later set only affects ResolveAppPath and later reads of
 * AppDirectory. WarnAboutMissingAccessRights logs which rights a service account lacks on a
 * directory.
 */
using Path = System.IO.Path;
using DasMulli.Win32.ServiceUtils;
using Rebex.SftpServer;
using Serilog;
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Security;

namespace doydn
{
    public static class AppPaths
    {
        /// <summary>
        /// Takes a REBEX_SFTPSRV_DATA path resolved against the application directory if that
        /// folder exists; e.g. with the app in C:\srv and C:\srv\REBEX_SFTPSRV_DATA present, that
        /// folder is used. Otherwise it falls back to Rebex\SftpServer under the common application
        /// data folder. The result is cached for the process lifetime.
        /// </summary>
        private static readonly Lazy<string> dataDirectory = new Lazy<string>(() =>
        {
            string candidate = ResolveAppPath("REBEX_SFTPSRV_DATA");
            if (Directory.Exists(candidate))
                return candidate;

            string commonData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            return Path.Join(commonData, "Rebex", "SftpServer");
        });

        public const string AliasesFileName = "aliases";
        public const string DefaultAliasesFileName = "aliases-default";
        public const string ConfigFileName = "config.yaml";
        public const string DefaultConfigFileName = "config-default.yaml";
        public const string LicenseKeyFileName = "license.key";

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly static string webConfigPath;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly static string[] aliasFileNames = { "aliases", "aliases-default" };

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly static string[] aliasFilePaths;

        public const string LoggingConfigFileName = "logging.json";

        public readonly static string AliasListPath;
        public readonly static string DataDefaultConfigPath;
        public readonly static string AppDefaultConfigPath;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly static ghalh context;

        public const string TrialLicenseKeyFileName = "license-trial.key";

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly static string logDirectory;

        public const string UserDatabaseFileName = "users.ldb";
        public const string WebConfigFileName = "webconfig.yaml";
        public const string DefaultWebConfigFileName = "webconfig-default.yaml";

        private static string appDirectory;

        public static string DataDirectory => dataDirectory.Value;
        public static string ConfigFilePath => Path.Combine(DataDirectory, "config.yaml");
        public static string UserDatabasePath => Path.Combine(DataDirectory, "users.ldb");
        public static string LicenseKeyPath => Path.Combine(DataDirectory, "license.key");
        public static string WebConfigPath => webConfigPath;
        /// <summary>
        /// Returns the same array instance each time, so a caller that changes an element changes
        /// it for all callers.
        /// </summary>
        public static string[] AliasFileNames => aliasFileNames;
        public static string[] AliasFilePaths => aliasFilePaths;
        public static ghalh Context => context;
        public static string LogDirectory => logDirectory;
        public static string LoggingConfigPath => Path.Combine(DataDirectory, "logging.json");
        public static string TrialLicenseKeyPath => Path.Combine(DataDirectory, "license-trial.key");

        public static string AppDirectory
        {
            get
            {
                // Computed from the executing assembly's location on first read; assigning null
                // through the setter makes the next read compute it again.
                if (appDirectory == null)
                    appDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

                return appDirectory;
            }
            set => appDirectory = value;
        }

        static AppPaths()
        {
            // Fills aliasFilePaths through a helper that is given a lambda joining each alias file
            // name onto DataDirectory.
            aliasFilePaths = mcrpk.tetws<string, string>(AliasFileNames, name => Path.Combine(DataDirectory, name));

            AliasListPath = Path.Combine(DataDirectory, "aliases");
            // A single instance is created here and shared through Context.
            context = new ghalh();

            webConfigPath = Path.Combine(DataDirectory, "webconfig.yaml");

            DataDefaultConfigPath = Path.Combine(DataDirectory, "config-default.yaml");
            // The default config has two candidate locations: DataDefaultConfigPath under the data
            // directory and this one beside the executable.
            AppDefaultConfigPath = ResolveAppPath("config-default.yaml");

            // Logs live under the application directory, not the data directory.
            logDirectory = Path.Combine(AppDirectory, "logs");
        }

        public static string ResolveAppPath(string path)
        {
            return ResolvePath(AppDirectory, path);
        }

        public static string ResolveCurrentPath(string path)
        {
            string currentDirectory = Directory.GetCurrentDirectory();
            return ResolvePath(currentDirectory, path);
        }

        /// <summary>
        /// Returns null for a null path and returns a rooted path unchanged, without normalizing
        /// it. Otherwise the path is joined to baseDirectory and normalized, e.g. C:\srv with
        /// "..\data" gives C:\data. If normalizing throws SecurityException, the un-normalized
        /// joined path is returned instead.
        /// </summary>
        public static string ResolvePath(string baseDirectory, string path)
        {
            bool isNull = path == null;
            if (isNull)
            {
                return null;
            }

            if (Path.IsPathRooted(path))
            {
                return path;
            }

            string combined = Path.Combine(baseDirectory, path);

            try
            {
                return Path.GetFullPath(combined);
            }
            catch (SecurityException)
            {
                return combined;
            }
        }

        public static void WarnAboutMissingAccessRights(ServiceDefinition service, string path, FileAccessRights requiredRights)
        {
            if (service == null)
            {
                throw new ArgumentNullException(nameof(service));
            }

            // A missing directory only produces a warning; no rights are checked.
            if (!Directory.Exists(path))
            {
                Log.Warning("An error occurred parsing the configuration file: {exception}. The service may still be functioning correctly.");
                return;
            }

            // A null result from the check becomes the enum's default value, so no right names are
            // collected from it.
            var missingRights = ivyub.qbhoa(service, path, requiredRights).GetValueOrDefault();

            var rightNames = new System.Collections.Generic.List<string>();

            if (missingRights.HasFlag(FileAccessRights.Read)) rightNames.Add("read");
            if (missingRights.HasFlag(FileAccessRights.Write)) rightNames.Add("write");
            if (missingRights.HasFlag(FileAccessRights.Delete)) rightNames.Add("delete");

            // Logs only when at least one right is missing; e.g. missing Read and Delete gives
            // "read, delete".
            if (rightNames.Count > 0)
            {
                Log.Warning("The service '{ServiceName}' account lacks the following access rights: " + string.Join(", ", rightNames) +
                            ". The service may still be functioning correctly.", lllqr.kukuz(service));
            }
        }
    }
}
