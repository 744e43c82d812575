using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Serilog;

namespace Rebex.SftpServer
{
	/// <summary>
	/// Centralized location for loading config files etc.
	/// </summary>
	public static class Path
	{
        private static readonly Lazy<string> _lazyMyPath = new Lazy<string>(
            () =>
            {
                // A deployment folder next to the executable takes priority over the machine-wide
                // application data folder.
                string deploymentOverride = ResolveNextToExecutable(Constants.DeploymentFolderName);

                if (Directory.Exists(deploymentOverride))
                    return deploymentOverride;

                // Example on Windows: C:\ProgramData\Rebex Pritemex SFTP Server\Server.
                return global::System.IO.Path.Join(
					Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
				        	"Rebex Pritemex SFTP Server",
				                "Server");
            });

		public const string AliasesFileName = "aliases";
		public const string AliasesDefaultFileName = "aliases-default";
		public const string ConfigFileName = "config.yaml";
		public const string ConfigDefaultFileName = "config-default.yaml";
		public const string LicenseFileName = "license.key";
		public const string LoggingConfigFileName = "logging.json";
		public const string TrialLicenseFileName = "license-trial.key";
		public const string UsersDbFileName = "users.ldb";
		public const string WebConfigFileName = "webconfig.yaml";
		public const string WebConfigDefaultFileName = "webconfig-default.yaml";

		/// <summary>
		///     Path to the logging config file in the main config dir.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static readonly string _loggingConfigFile;

		/// <summary>
		///     Names of the config files.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static readonly string[] _configFileNames;

		/// <summary>
		///     Paths to the config files in the main config dir.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static readonly string[] _configFilePaths;

		/// <summary>
		///     Location for permanent license file.
		/// </summary>
		public static readonly string LicenseKeyFile;

		/// <summary>
		///     Default location of userdb.
		/// </summary>
		public static readonly string PathUsersDb;

		/// <summary>
		///     Location of userdb next to the executable.
		/// </summary>
		public static readonly string PathUsersFallback;

		/// <summary>
		/// Sftp server config location.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static readonly FileLocator _configLocator;

		/// <summary>
		///     Fallback location for trial license file.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static readonly string _trialLicenseKeyFileFallback;

		private static string _executableDirectory;

		static Path()
		{
			_configFileNames = new[] { FileNames.SftpConfig, FileNames.SftpConfigLocal };

			// MyPath is resolved here first, so the deployment folder check runs on the first use
			// of this class.
			_configFilePaths = ArrayUtil.Map(ConfigFileNames, fileName => System.IO.Path.Combine(MyPath, fileName));

			LicenseKeyFile = System.IO.Path.Combine(MyPath, FileNames.SftpLicense);

			_configLocator = new FileLocator();

			_loggingConfigFile = System.IO.Path.Combine(MyPath, LoggingConfigFileName);

			PathUsersDb = System.IO.Path.Combine(MyPath, UsersDbFileName);

			// Resolved once at type initialization; setting ExecutableDirectory later does not
			// change it or the trial licence fallback.
			PathUsersFallback = ResolveNextToExecutable(UsersDbFileName);

			_trialLicenseKeyFileFallback = System.IO.Path.Combine(ExecutableDirectory, FileNames.SftpLicenseTrial);
		}

		/// <summary>
		///     Path to main config dir.
		/// </summary>
		public static string MyPath => _lazyMyPath.Value;

		public static string SubdirRoot => System.IO.Path.Combine(_lazyMyPath.Value, "Secure");
		public static string DevPack_SRP => System.IO.Path.Combine(_lazyMyPath.Value, "Server Root");
		public static string DevPack_Log => System.IO.Path.Combine(_lazyMyPath.Value, "Logs");

		public static string LoggingConfigFile => _loggingConfigFile;

		public static string[] ConfigFileNames => _configFileNames;

		public static string[] ConfigFilePaths => _configFilePaths;

		public static FileLocator ConfigLocator => _configLocator;

		public static string TrialLicenseKeyFileFallback => _trialLicenseKeyFileFallback;

		public static string DevPack_Cache => System.IO.Path.Combine(_lazyMyPath.Value, "Cache");

        /// <summary>
        /// Config file for the reference web app that comes with sftp server (user management, history).
        /// </summary>
		public static string WebAppConfigDefaultFile => System.IO.Path.Combine(_lazyMyPath.Value, FileNames.WebAppConfigDefault);

        /// <summary>
        /// Folder of the executable; can be overridden at runtime.
        /// </summary>
		public static string ExecutableDirectory
		{
			get
			{
				// The setter must be called before any other member of this class is used to
				// affect the static paths.
				if (_executableDirectory == null)
					_executableDirectory = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

				return _executableDirectory;
			}
			set { _executableDirectory = value; }
		}


		/// <summary>
		/// Resolve path such that it exists alongside the executable.
		/// </summary>
		public static string ResolveNextToExecutable(string fileName)
		{
			return Resolve(ExecutableDirectory, fileName);
		}

		/// <summary>
		/// Resolve path relative to current (executable) working dir.
		/// </summary>
		public static string ResolveFromCurrentDirectory(string fileName)
		{
			return Resolve(Directory.GetCurrentDirectory(), fileName);
		}

		public static string Resolve(string prefix, string fileName)
		{
			if (fileName == null)
				return null;

			// Rooted names are returned unchanged, ignoring the prefix.
			if (global::System.IO.Path.IsPathRooted(fileName))
				return fileName;

			string search = global::System.IO.Path.Combine(prefix, fileName);
			try
			{
				return global::System.IO.Path.GetFullPath(search);
			}
			catch (System.Security.SecurityException)
			{
				// GetFullPath may be refused by security policy; the unnormalized combined path is
				// returned instead.
				return search;
			}
		}

		/// <summary>
		/// Print to log if the given folder contains notable permission issues.
		/// </summary>
		/// <param name="service">Service, that will act as context for permissions check.</param>
		/// <param name="fullPath">Folder path to check for permissions.</param>
		/// <param name="desiredAccessRights">Refine which side of non-permission to report.</param>
		public static void AuditFolderPermissions(DasMulli.Win32.ServiceUtils.ServiceDefinition service, string fullPath, Rebex.SftpServer.FileAccessRights desiredAccessRights)
		{
			if (service == null)
				throw new ArgumentNullException(nameof(service));

			if (!Directory.Exists(fullPath))
			{
				Log.Warning("Service account directory permissions audit not performed.");
				return;
			}

			// A null result is treated as no missing rights, so no warning is logged.
			var known = FolderPermissions.GetMissingAccessRights(service, fullPath, desiredAccessRights).GetValueOrDefault();

			var list = new System.Collections.Generic.List<string>();
			if (known.HasFlag(Rebex.SftpServer.FileAccessRights.Read))
				list.Add("READ");

			if (known.HasFlag(Rebex.SftpServer.FileAccessRights.Write))
				list.Add("WRITE");

			if (known.HasFlag(Rebex.SftpServer.FileAccessRights.Delete))
				list.Add("DELETE");

			// Nothing is logged when no checked right is missing.
			if (list.Count <= 0)
				return;

			Log.Warning(
				"The Pritemex Sftp server "
				+ "may not be able to " + string.Join(" , ", list) + " to ALL folders & files in the directory ",
				ServiceAccount.GetName(service));
		}
	}
}
