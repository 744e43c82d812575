using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Rebex.MarkMan;
using Rebex.SftpServer;

namespace Rebex.SftpServer.Cli {
  using Path = System.IO.Path;
  /// <summary>
  /// Provides extensions regarding application paths
  /// </summary>
  public static class PathExtensions {
    /// <summary>
    /// Lazily resolved directory containing configuration files and databases.
    /// </summary>
    private static readonly Lazy<string> configDirectory;

    /// <summary>
    /// Name of both personal and program alias databases.
    /// </summary>
    public const string AliasesName = "aliases";

    /// <summary>
    /// Name of default alias database.
    /// </summary>
    public const string DefaultAliasesName = "aliases-default";

    /// <summary>
    /// Name of user config file.
    /// </summary>
    public const string ConfigFileName = "config.yaml";

    /// <summary>
    /// Name of default config file.
    /// </summary>
    public const string DefaultConfigFileName = "config-default.yaml";

    /// <summary>
    /// Contains the (license) key name for comercial license locations.
    /// </summary>
    public const string LicenseKeyFileName = "license.key";

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private static readonly string defaultAliasesDirectory;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private static readonly string[] trialLicenseLocations;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private static readonly string[] commercialLicenseLocations;

    /// <summary>
    /// Name of the logging configuration file.
    /// </summary>
    public const string LoggingConfigFileName = "logging.json";

    /// <summary>
    /// The users directory inside the configuration directory.
    /// </summary>
    public static readonly string UsersDirectory;

    /// <summary>
    /// The users backup directory inside the configuration directory.
    /// </summary>
    public static readonly string UsersBackupDirectory;

    /// <summary>
    /// The users directory resolved against the executing assembly directory.
    /// </summary>
    public static readonly string AssemblyUsersDirectory;

    /// <summary>
    /// The users backup directory resolved against the executing assembly directory.
    /// </summary>
    public static readonly string AssemblyUsersBackupDirectory;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private static readonly LicenseInfo license;

    /// <summary>
    /// Name of the trial license key file.
    /// </summary>
    public const string TrialLicenseKeyFileName = "license-trial.key";

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private static readonly string licenseKeyFile;

    /// <summary>
    /// Name of the user database file.
    /// </summary>
    public const string UserDatabaseFileName = "users.ldb";

    /// <summary>
    /// Name of the user configuration file for the web server.
    /// </summary>
    public const string WebConfigFileName = "webconfig.yaml";

    /// <summary>
    /// Name of the default configuration file for the web server.
    /// </summary>
    public const string DefaultWebConfigFileName = "webconfig-default.yaml";

    private static string assemblyDirectory;


    /// <summary>
    /// The directory containing configuration files and databases.
    /// </summary>
    public static string ConfigDirectory => configDirectory.Value;


    /// <summary>
    /// The directory containing personal alias databases.
    /// </summary>
    public static string AliasesDirectory => Path.Combine(ConfigDirectory, "aliases");


    /// <summary>
    /// The the user configuration file.
    /// </summary>
    public static string ConfigFile => Path.Combine(ConfigDirectory, ConfigFileName);


    /// <summary>
    /// The default configuration file.
    /// </summary>
    public static string DefaultConfigFile => Path.Combine(ConfigDirectory, DefaultConfigFileName);


    /// <summary>
    /// The global aliases directory.
    /// </summary>
    public static string DefaultAliasesDirectory => defaultAliasesDirectory;


    /// <summary>
    /// The candidate locations for trial licenses.
    /// </summary>
    public static string[] TrialLicenseLocations => trialLicenseLocations;


    /// <summary>
    /// The candidate locations for commercial licenses.
    /// </summary>
    public static string[] CommercialLicenseLocations => commercialLicenseLocations;




    /// <summary>
    /// Finds the custom license in a local user directory whose name sorts last.
    /// </summary>
    /// <param name="searchPattern">The search string to match against the names of files</param>
    /// <returns>The full path to the licence file whose name sorts last</returns>
    public static string FindCustomLicense(string searchPattern) {
      // A missing keys folder gives null rather than an exception; an existing but empty folder
      // also gives null, because MaxBy returns null for an empty sequence of strings.
      if (!Directory.Exists(CustomKeysDirectory))
        return null;

      // The choice is by ordinal full path, not by date, so file names need a sortable scheme such
      // as a padded serial for the newest one to win.
      return Directory
        .GetFiles(CustomKeysDirectory, searchPattern)
        .MaxBy(x => x);
    }


    /// <summary>
    /// The local user directory containing commercial license keys.
    /// </summary>
    public static string CustomKeysDirectory => Path.Combine(ConfigDirectory, "CustomKeys");


    /// <summary>
    /// The current license instance
    /// </summary>
    public static LicenseInfo License => license;


    /// <summary>
    /// The full path to a potential license key file
    /// </summary>
    public static string LicenseKeyFile => licenseKeyFile;


    /// <summary>
    /// Gets the logging configuration file path
    /// </summary>
    public static string LoggingConfigFile => Path.Combine(ConfigDirectory, LoggingConfigFileName);


    /// <summary>
    /// Name of user database.
    /// </summary>
    public static string UserDatabaseFile => Path.Combine(ConfigDirectory, UserDatabaseFileName);


    /// <summary>
    /// The user's configuration file for the web server.
    /// </summary>
    public static string WebConfigFile => Path.Combine(ConfigDirectory, WebConfigFileName);


    /// <summary>
    /// The default configuration file for the web server.
    /// </summary>
    public static string DefaultWebConfigFile => Path.Combine(ConfigDirectory, DefaultWebConfigFileName);


    /// <summary>
    /// Gets the executing assembly directory
    /// </summary>
    public static string AssemblyDirectory {
      // The value is resolved once and cached. Because a setter exists, assign it before any path
      // that depends on it is read: the static constructor reads this property itself, so an
      // override set later does not move the paths it has already built.
      get => assemblyDirectory ??= Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
      set => assemblyDirectory = value;
    }





    static PathExtensions() {
      // The value is resolved lazily, yet it is read eagerly further down in this constructor. As
      // a result, the "Cfg" override is fixed as soon as the type is first touched.
      configDirectory = new(() =>
      {
        // user-defined config override
        string configPath = ResolveFromAssemblyDirectory("Cfg");
        // A "Cfg" folder next to the executable takes priority over the machine-wide application
        // data folder, which allows portable installs.
        if (Directory.Exists(configPath))
          return configPath;

        // or standard platform location
        return Path.Join(
          Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
          "Lanrodor",
          "FastSftp"
        );
      });

      // The relative names are reused below to build full paths under the config directory.
      string[] source = { "license.key", "license-trial.key" };
      trialLicenseLocations = source;
      // The order of the relative names is kept, so the paths for license.key come before those
      // for the trial key.
      commercialLicenseLocations = TrialLicenseLocations.Select(x => Path.Combine(ConfigDirectory, x)).ToArray();

      UsersDirectory = Path.Combine(ConfigDirectory, "Users");
      license = new LicenseInfo();
      defaultAliasesDirectory = Path.Combine(ConfigDirectory, "aliases-default");
      UsersBackupDirectory = Path.Combine(ConfigDirectory, "Users.backup");
      AssemblyUsersBackupDirectory = ResolveFromAssemblyDirectory("Users.backup");

      // The key file is looked for next to the executable, not in the config directory.
      licenseKeyFile = Path.Combine(AssemblyDirectory, LicenseManager.dnzow);
      AssemblyUsersDirectory = ResolveFromAssemblyDirectory("Users");
    }


    /// <summary>
    /// Relativizes a path against the executing assembly directory.
    /// </summary>
    /// <param name="path">The path to relativize.</param>
    public static string ResolveFromAssemblyDirectory(string path) {
      return Resolve(AssemblyDirectory, path);
    }


    /// <summary>
    /// Relativizes a path against current working directory.
    /// </summary>
    /// <param name="path">The path to relativize.</param>
    public static string ResolveFromCurrentDirectory(string path) {
      return Resolve(Directory.GetCurrentDirectory(), path);
    }


    /// <summary>
    /// Relativizes a path against specified base.
    /// </summary>
    /// <param name="basePath">The base directory.</param>
    /// <param name="path">The path to relativize.</param>
    public static string Resolve(string basePath, string path) {
      if (path == null)
        return null;

      // Rooted paths are returned unchanged, so basePath is ignored for them.
      if (Path.IsPathRooted(path))
        return path;

      string combined = Path.Combine(basePath, path);

      try {
        // GetFullPath collapses "." and ".." segments. If permission to resolve is refused, the
        // combined path is still usable and is returned as it is.
        return Path.GetFullPath(combined);
      }
      catch (System.Security.SecurityException) {
        return combined;
      }
    }


    /// <summary>
    /// Log insights about permissions when running in service environment.
    /// </summary>
    public static void LogServicePermissions(DasMulli.Win32.ServiceUtils.ServiceDefinition service, string directory, FileAccessRights access) {
      if (service == null)
        throw new ArgumentNullException(nameof(service));

      // The method only warns and returns when the folder is missing; it does not create it.
      if (!Directory.Exists(directory)) {
        Serilog.Log.Warning("Daemon root directory does not exist.");
        return;
      }

      // A null result from CheckRights turns into the zero value, so no right is listed and
      // nothing is logged.
      var rights = ServiceRightsExtensions.CheckRights(service, directory, access).GetValueOrDefault();
      var missing = new System.Collections.Generic.List<string>();

      // Each flag set in the returned value is listed by name in the warning. The warning is
      // written only when at least one of Read, Write or Delete is set.
      if (rights.HasFlag(FileAccessRights.Read)) missing.Add("Read");
      if (rights.HasFlag(FileAccessRights.Write)) missing.Add("Write");
      if (rights.HasFlag(FileAccessRights.Delete)) missing.Add("Delete");
      if (missing.Count <= 0)
        return;

      // The service name is passed as a structured Serilog property, but the list of rights is
      // joined into the message template itself.
      Serilog.Log.Warning("Service doesn't have required access rights: " + string.Join(", ", missing) + ": {ServiceName}", ServiceDefinitionExtensions.GetServiceName(service));
    }
  }
}
