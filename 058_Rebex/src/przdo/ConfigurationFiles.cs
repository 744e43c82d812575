/*
 * Computes and caches the paths the program uses, mostly under AppDataDirectory, and resolves
 * relative paths against a base directory. AppDataDirectory is a folder resolved from
 * BaseDirectory when that folder exists, otherwise a fixed three-part path, with environment
 * variables expanded. Static initializers run in textual order on first use of the class, and
 * several of them read AppDataDirectory and BaseDirectory, so every cached path is fixed from then
 * on.
 */
using Path = System.IO.Path;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using DasMulli.Win32.ServiceUtils;
using Rebex.SftpServer;
using Serilog;

namespace przdo
{
    /// <summary>
    /// Paths to all files the Dorvifen will be using.
    /// </summary>
    public static class ConfigurationFiles
    {
        /// <summary>
        /// Lazy defers reading rawAppDataDirectory, declared below, until Value is first used, and
        /// its default thread-safe mode computes the value once.
        /// </summary>
        private static readonly Lazy<string> appDataDirectory = new(()
            => Environment.ExpandEnvironmentVariables(rawAppDataDirectory.Value));
        /// <summary>
        /// This runs once: a folder resolved from BaseDirectory wins when it exists, and the choice
        /// stays for the life of the process even if that folder later appears or disappears.
        /// </summary>
        private static readonly Lazy<string> rawAppDataDirectory = new(() =>
        {
            var localDirectory = ConfigurationFiles.ResolveFromBase(global::af.av(12205));
            if (Directory.Exists(localDirectory))
            {
                return localDirectory;
            }

            return Path.Join(global::af.av(12180), global::af.av(12162), global::af.av(12168));
        });

        public static string AppDataDirectory => appDataDirectory.Value;
        public static string RawAppDataDirectory => rawAppDataDirectory.Value;

        public static string UserAliasesDirectory
            => Path.Combine(AppDataDirectory, global::af.av(11615));

        public static string ApiSystemAliasesFile
            => Path.Combine(AppDataDirectory, global::af.av(11591));

        public static string SystemAliasesFile
            => Path.Combine(AppDataDirectory, global::af.av(11579));


        public static string SelfHostPath
            => selfHostPath;

        public static string[] AccountNames
            => accountNames;

        public static string[] AccountPaths
            => accountPaths;

        /// <summary>
        /// Picks the greatest full path by the default string comparer, so log-2 beats log-10, and
        /// names sort as intended only when their varying parts have a fixed width. Returns null
        /// when the directory is missing or nothing matches, because MaxBy gives null for an empty
        /// sequence of strings.
        /// </summary>
        public static string FindLastFile(string pattern)
        {
            if (!Directory.Exists(LatestFilesDirectory))
            {
                return null;
            }

            return Directory
                .GetFiles(LatestFilesDirectory, pattern)
                .MaxBy(i => i);
        }

        public static string NestedConfigurationFile => Path.Combine(AppDataDirectory, global::af.av(11559), global::af.av(11563));
        public const string LoggingFileName = "logging.json";

        public static string LatestFilesDirectory => Path.Combine(AppDataDirectory, global::af.av(11544));
        /// <summary>
        /// Computed once at type initialization, unlike the property paths around it. As the first
        /// initializer to read AppDataDirectory, it forces both Lazy values and BaseDirectory.
        /// </summary>
        public static readonly string DataFile = Path.Combine(AppDataDirectory, global::af.av(11967));

        public static gbjiu Settings => settings;
        public static string ExecutableDirectoryFile => executableDirectoryFile;
        public static string StatePath => Path.Combine(AppDataDirectory, global::af.av(11549));
        public const string TrialLicenseFileName = "license-trial.key";
        public static readonly string AppDataSharedFile = Path.Combine(AppDataDirectory, global::af.av(15867));
        public static readonly string RawAppDataSharedFile = Path.Combine(RawAppDataDirectory, global::af.av(15867));
        public static readonly string BaseSharedFile = ResolveFromBase(global::af.av(15867));
        public static readonly string BaseDirectoryFile = ResolveFromBase(global::af.av(11914));
        public static string CachePath => Path.Combine(AppDataDirectory, global::af.av(11527));
        public static string StoragePath => Path.Combine(AppDataDirectory, global::af.av(12022));
        public const string UsersDatabaseFileName = "users.ldb";
        public const string WebConfigFileName = "webconfig.yaml";
        public const string DefaultWebConfigFileName = "webconfig-default.yaml";
        public static string WebRootPath => Path.Combine(AppDataDirectory, global::af.av(12013));
        static ConfigurationFiles()
        {
            executableDirectoryFile = Path.Combine(BaseDirectory, global::af.av(11928));
        }

        /// <summary>
        /// Null until first read, then cached from the executing assembly's location. Setting it
        /// affects only later ResolveFromBase calls, because all the cached paths were built during
        /// type initialization, before outside code could reach the setter.
        /// </summary>
        private static string baseDirectory;
        public static string BaseDirectory
        {
            get => baseDirectory ??= Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            set => baseDirectory = value;
        }

        public static string ResolveFromBase(string path)
            => Resolve(BaseDirectory, path);

        /// <summary>
        /// Uses the working directory at call time, so the same input can resolve differently after
        /// the working directory changes.
        /// </summary>
        [return: System.Diagnostics.CodeAnalysis.NotNullIfNotNull("path")]
        public static string ResolveFromCurrent(string path)
            => Resolve(Directory.GetCurrentDirectory(), path);

        /// <summary>
        /// Null passes through. A rooted path ignores baseDirectory and is only normalized, while a
        /// relative one is joined and then normalized, so base C:\app with ..\data gives C:\data.
        /// </summary>
        [return: System.Diagnostics.CodeAnalysis.NotNullIfNotNull("path")]
        public static string Resolve(string baseDirectory, string path)
        {
            if (path == null)
            {
                return null;
            }

            if (Path.IsPathRooted(path))
            {
                return Path.GetFullPath(path);
            }

            var combinedPath = Path.Combine(baseDirectory, path);
            // On SecurityException the error is logged and the joined but un-normalized path is
            // returned; other exceptions propagate.
            try
            {
                return Path.GetFullPath(combinedPath);
            }
            catch (System.Security.SecurityException ex)
            {
                Log.Error(ex, global::af.av(11919), combinedPath);
                return combinedPath;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly string executableDirectoryFile;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly string selfHostPath = Path.Combine(AppDataDirectory, global::af.av(11948));
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly string[] accountNames = { global::af.av(11992), global::af.av(11979) };
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly string[] accountPaths = upncf.ohioc(AccountNames, i => Path.Combine(AppDataDirectory, i));
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly gbjiu settings = new();
        public const string AliasesName = "aliases";
        public const string DefaultAliasesName = "aliases-default";
        public const string ConfigFileName = "config.yaml";
        public const string DefaultConfigFileName = "config-default.yaml";
        public const string LicenseFileName = "license.key";

        /// <summary>
        /// Logs one warning listing whichever of Read, Write and Delete appear in the flags that
        /// lhczs.cgefo returns for the service, directory and requested rights; if none appear,
        /// nothing is logged.
        /// </summary>
        public static void WarnAboutServiceAccess(ServiceDefinition service, string directory, FileAccessRights rights)
        {
            if (service == null)
            {
                throw new ArgumentNullException(global::af.av(11862));
            }

            // A missing directory logs a warning and returns before lhczs.cgefo is called.
            if (!Directory.Exists(directory))
            {
                Log.Warning(global::af.av(11842));
                return;
            }

            var effectiveRights = lhczs.cgefo(service, directory, rights);

            // GetValueOrDefault turns a null result into no flags, so no warning follows. With
            // Read and Delete set, the list holds two entries joined by the separator string.
            List<string> grantedRights = [];
            if (effectiveRights.GetValueOrDefault().HasFlag(FileAccessRights.Read)) grantedRights.Add(global::af.av(12274));
            if (effectiveRights.GetValueOrDefault().HasFlag(FileAccessRights.Write)) grantedRights.Add(global::af.av(12279));
            if (effectiveRights.GetValueOrDefault().HasFlag(FileAccessRights.Delete)) grantedRights.Add(global::af.av(12285));
            if (grantedRights.Count > 0)
            {
                Log.Warning(global::af.av(12260) + string.Join(global::af.av(12233), grantedRights) + global::af.av(12236), epxqo.vbqlt(service));
            }
        }
    }
}
