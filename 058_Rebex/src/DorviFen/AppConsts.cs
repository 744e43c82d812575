/*
 * Works out where the application reads and writes its data and builds every file and folder path
 * from that. The base data folder is a "config" folder next to the application if one exists,
 * otherwise the expanded "%ProgramData%\Rebex\DorviFen". ApplicationPath defaults to the folder of
 * the executing assembly and can be set. Getter-only auto-properties and readonly fields read it
 * once, at type initialization, and the lazy base paths read it once, on first use. So any
 * override must happen before the type is touched. The computed properties follow whatever base
 * path was captured.
 */
using Path = System.IO.Path;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Security;
using DorviFen.Utils;
using DasMulli.Win32.ServiceUtils;
using Rebex.SftpServer;
using Serilog;

namespace DorviFen;

public static class AppConsts
{
    /// <summary>
    /// Two lazy values keep the base path fixed after the first read. _appBaseDataPath has
    /// environment variables expanded. _machineBaseDataPath does not, so in the ProgramData case
    /// SystemBaseDataPath still holds the literal "%ProgramData%" text.
    /// </summary>
    private static readonly Lazy<string> _appBaseDataPath = new(() => GetExpandedBaseDataPath(ApplicationPath));
    private static readonly Lazy<string> _machineBaseDataPath = new(() => GetBaseDataPath(ApplicationPath));
    private static string? _applicationPath;

    public static string SystemBaseDataPath => _machineBaseDataPath.Value;

    /// <summary>
    /// Base path to user data (main config, logs, etc.).
    /// </summary>
    public static string AppBaseDataPath => _appBaseDataPath.Value;

    public const string alias = "aliases";

    public const string aliases_default = "aliases-default";

    public const string config_yaml = "config.yaml";

    public const string config_default_yaml = "config-default.yaml";

    public const string config = "config";

    public const string license_key = "license.key";

    public const string license_trial_key = "license-trial.key";

    public const string users_ldb = "users.ldb";

    public const string webconfig_yaml = "webconfig.yaml";

    public const string webconfig_default_yaml = "webconfig-default.yaml";

    public static string AliasesPath => Path.Combine(AppBaseDataPath, alias);

    public static string ConfigDefaultPath => Path.Combine(AppBaseDataPath, config_default_yaml);

    public static string ConfigPath => Path.Combine(AppBaseDataPath, config_yaml);

    /// <summary>
    /// Filenames of the customization file.
    /// </summary>
    public static string[] CustomizationFilenames { get; } = ["customization.json", "customization.json5"];

    /// <summary>
    /// Paths of the customization files.
    /// </summary>
    public static string[] ActiveCustomizationPaths => CustomizationFilenames.Select(f => Path.Combine(AppBaseDataPath, f)).ToArray();

    public const string logging_json = "logging.json";

    /// <summary>
    /// Computed on each read, so it follows the data path chosen on first use, like the other
    /// computed properties. Static readonly fields, by contrast, are computed once at type init.
    /// </summary>
    public static string LoggingJsonPath => Path.Combine(AppBaseDataPath, logging_json);

    public static AppState State { get; } = new();

    /// <summary>
    /// This is evaluated during type initialization, so it uses ApplicationPath as it stands then;
    /// setting ApplicationPath afterwards does not move the license key path.
    /// </summary>
    public static string LicenseKeyPath { get; } = GetLicenseKeyPath(ApplicationPath);

    public static string AppKeysPath => Path.Combine(AppBaseDataPath, "keys");
    public static string ServiceKeysPath => Path.Combine(SystemBaseDataPath, "keys");
    /// <summary>
    /// EnsurePath runs at type initialization, so this is an absolute path under the application
    /// folder and does not follow the data folder.
    /// </summary>
    public static readonly string BundledKeysPath = EnsurePath("keys");

    /// <summary>
    /// The trial key sits directly in the application folder, not in the data folder, unlike
    /// LicenseKeyPath.
    /// </summary>
    public static string TrialLicenseKeyPath { get; } = GetTrialLicenseKeyPath(ApplicationPath);

    public static readonly string DocsPath = EnsurePath("docs");

    public static string FtpCertificatesPath => Path.Combine(AppBaseDataPath, "ftp", "certificates");

    public static string LogsPath => Path.Combine(AppBaseDataPath, "logs");

    public static string UsersDbPath => Path.Combine(AppBaseDataPath, users_ldb);

    public static string WebConfigPath => Path.Combine(AppBaseDataPath, webconfig_yaml);

    public static string WebConfigDefaultPath => Path.Combine(AppBaseDataPath, webconfig_default_yaml);

    public static string DpapiKeysPath => Path.Combine(AppBaseDataPath, "dpapi-keys");

    public static string ApplicationPath
    {
        // The first read caches the assembly folder; a value assigned through the setter replaces
        // it, but only for values computed after the assignment.
        get => _applicationPath ??= Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)!;
        set => _applicationPath = value;
    }

    public static string? GetLatestLogFile(string searchPattern)
    {
        if (!Directory.Exists(LogsPath))
            return null;

        // MaxBy compares the full paths as strings with the default comparer, so "latest" means
        // the greatest name: "log-002.txt" wins over "log-001.txt". When nothing matches the
        // pattern, the result is null.
        return Directory.GetFiles(LogsPath, searchPattern).MaxBy(f => f);
    }

    public static string EnsurePath(string path, string? basePath = null)
    {
        basePath ??= ApplicationPath;
        // A relative path is resolved against the given base, or against ApplicationPath when
        // basePath is null; a rooted path ignores the base.
        return ResolvePath(basePath, path);
    }

    [return: NotNullIfNotNull("path")]
    public static string? ResolveFromCurrentDirectory(string? path)
    {
        return ResolvePath(Directory.GetCurrentDirectory(), path);
    }

    [return: NotNullIfNotNull("path")]
    public static string? ResolvePath(string basePath, string? path)
    {
        if (path == null)
            return null;

        // Rooted input is only normalized. For relative input, ".." segments are collapsed after
        // combining: base "C:\app" with "..\data" gives "C:\data".
        if (Path.IsPathRooted(path))
            return Path.GetFullPath(path);

        var combined = Path.Combine(basePath, path);
        try
        {
            return Path.GetFullPath(combined);
        }
        catch (SecurityException ex)
        {
            Log.Error(ex, "Failed to get full path for '{path:l}'", combined);
            return combined;
        }
    }

    public static void WarnIfServiceUserLacksFolderAccess(ServiceDefinition pritemexService, string folderPath, FileAccessRights requiredAccess)
    {
        ArgumentNullException.ThrowIfNull(pritemexService, nameof(pritemexService));

        // Check if the specified folder exists
        if (!Directory.Exists(folderPath))
        {
            Log.Warning("Specified folder does not exist (yet). User won't be able to access the folder.");
            return;
        }

        // GetValueOrDefault turns an absent answer into a value with no flags set, so no names are
        // collected and no warning is logged.
        var access = FolderAccessUtils.GetWindowsAccessInfo(pritemexService, folderPath, requiredAccess).GetValueOrDefault();

        var missingPermissions = new List<string>();

        // Each of Read, Write and Delete that is set in the returned value adds its name to the
        // list in the warning; other flags are ignored.
        if (access.HasFlag(FileAccessRights.Read)) missingPermissions.Add("read");
        if (access.HasFlag(FileAccessRights.Write)) missingPermissions.Add("write");
        if (access.HasFlag(FileAccessRights.Delete)) missingPermissions.Add("delete");

        if (missingPermissions.Count > 0)
        {
            // The permission names are joined into the template text itself, while the service
            // account is passed as the structured User property.
            Log.Warning($"Service user {{User:l}} does not have {string.Join(", ", missingPermissions)} access to the specified folder.", ServiceUtils.GetWindowsServiceAccount(pritemexService));
        }
    }

    /// <summary>
    /// The license key lives in the expanded data folder worked out from the given application
    /// folder, independent of the cached AppBaseDataPath.
    /// </summary>
    public static string GetLicenseKeyPath(string applicationPath) => Path.Combine(GetExpandedBaseDataPath(applicationPath), license_key);

    public static string GetExpandedBaseDataPath(string applicationPath) => Environment.ExpandEnvironmentVariables(GetBaseDataPath(applicationPath));

    /// <summary>
    /// A "config" folder next to the application takes precedence, which gives a portable layout.
    /// Otherwise the result is an unexpanded "%ProgramData%\Rebex\DorviFen"; callers that need a
    /// real path must expand it.
    /// </summary>
    public static string GetBaseDataPath(string applicationPath)
    {
        // This resolves to "<applicationPath>\config"; its existence alone decides between the
        // portable layout and ProgramData.
        var configPath = EnsurePath(config, applicationPath);
        if (Directory.Exists(configPath))
            return configPath;

        return Path.Join("%ProgramData%", "Rebex", "DorviFen");
    }

    public static string GetTrialLicenseKeyPath(string applicationPath) => Path.Combine(applicationPath, license_trial_key);
}
