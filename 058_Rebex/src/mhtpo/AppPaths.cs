/*
 * Builds the file system locations the server uses, split between an application directory and a
 * data directory. The application directory is taken from the executing assembly's folder unless
 * assigned. The data directory is resolved once, lazily: a "data" folder beside the application if
 * one exists, otherwise a folder under the machine-wide application data location. The static
 * constructor fixes most derived paths at type initialization, while the property-based paths are
 * recombined on each read from the resolved data directory. CheckRootDirectoryPermissions only
 * logs warnings and never blocks startup.
 */
using Path = System.IO.Path;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Security;
using DasMulli.Win32.ServiceUtils;
using Rebex.SftpServer;
using Serilog;

namespace mhtpo;

public static class AppPaths
{
	/// <summary>
	/// Created first in the static constructor, because the lines after it read DataDirectory; its
	/// value is computed once and reused.
	/// </summary>
	private static readonly Lazy<string> dataDirectory;

	public const string AliasesFileName = "aliases";

	public const string DefaultAliasesFileName = "aliases-default";

	public const string ConfigFileName = "config.yaml";

	public const string DefaultConfigFileName = "config-default.yaml";

	public const string LicenseFileName = "license.key";

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private static readonly string trialLicensePath;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private static readonly string[] defaultFileNames;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private static readonly string[] defaultFilePaths;

	public const string LoggingFileName = "logging.json";

	public static readonly string LoggingConfigPath;

	public static readonly string WebConfigPath;

	public static readonly string AppUsersDatabasePath;

	public static readonly string AppWebConfigPath;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private static readonly tyldf defaults;

	public const string TrialLicenseFileName = "license-trial.key";

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private static readonly string toolsDirectory;

	public const string UsersDatabaseFileName = "users.ldb";

	public const string WebConfigFileName = "webconfig.yaml";

	public const string DefaultWebConfigFileName = "webconfig-default.yaml";

	/// <summary>
	/// Null until first read or assignment; the getter fills it from the assembly location on first
	/// use.
	/// </summary>
	private static string appDirectory;

	public static string DataDirectory => dataDirectory.Value;

    public static string LicensePath => Path.Combine(DataDirectory, "license.key");

    public static string ConfigPath => Path.Combine(DataDirectory, "config.yaml");

    public static string UsersDatabasePath => Path.Combine(DataDirectory, "users.ldb");

    /// <summary>
    /// The server's home: the data directory, which holds the configuration, keys and user database.
    /// </summary>
    public static string HomeDirectory => DataDirectory;

    public static string ConfigFile => ConfigPath;

    public static string RamDiskPath => Path.Combine(DataDirectory, "ramdisk");

    public static string TrialLicensePath => trialLicensePath;

    public static string[] DefaultFileNames => defaultFileNames;

    public static string[] DefaultFilePaths => defaultFilePaths;

    public static tyldf Defaults => defaults;

    public static string ToolsDirectory => toolsDirectory;

    public static string AliasesPath => Path.Combine(DataDirectory, "aliases");

    public static string DefaultAliasesPath => Path.Combine(DataDirectory, "aliases-default");

    public static string TrialAliasesPath => Path.Combine(DataDirectory, "aliases-default-trial");

    /// <summary>
    /// Any access, including the setter, runs the static constructor first. So fields computed
    /// there, such as ToolsDirectory and AppWebConfigPath, keep the assembly-based folder even if a
    /// value is assigned later. Later GetAppPath calls do use the assigned value.
    /// </summary>
    public static string AppDirectory
	{
		get
		{
			if (appDirectory == null)
			{
				appDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			}
			return appDirectory;
		}
		set
		{
			appDirectory = value;
		}
	}

    static AppPaths()
	{
		dataDirectory = new Lazy<string>(ResolveDataDirectory);
		string[] array = new string[2] { "config-default.yaml", "license.key" };
		defaultFileNames = array;
		// Each default file name is mapped to the data directory, so DefaultFilePaths lines up
		// index by index with DefaultFileNames.
		string[] array2 = Array.ConvertAll(DefaultFileNames, ToDataPath);
		// Reading DataDirectory here forces the lazy resolution during type initialization, so the
		// data folder is chosen when the class is first touched.
		string text = Path.Combine(DataDirectory, "logging.json");
		AppUsersDatabasePath = GetAppPath("users.ldb");
		defaults = new tyldf();
		trialLicensePath = Path.Combine(DataDirectory, "license-trial.key");
		LoggingConfigPath = text;
		WebConfigPath = Path.Combine(DataDirectory, "webconfig.yaml");
		defaultFilePaths = array2;
		AppWebConfigPath = GetAppPath("webconfig.yaml");
		toolsDirectory = Path.Combine(AppDirectory, "tools");
	}

	/// <summary>
	/// For example, with the application in C:\app and a C:\app\data folder present, that folder is
	/// returned. Otherwise the result is CommonApplicationData joined with Vendor\SftpServer,
	/// whether or not that folder exists.
	/// </summary>
	private static string ResolveDataDirectory()
	{
		string path = GetAppPath("data");
		if (Directory.Exists(path))
		{
			return path;
		}
		return Path.Join(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Vendor", "SftpServer");
	}

	private static string ToDataPath(string fileName)
	{
		return Path.Combine(DataDirectory, fileName);
	}

	public static string GetAppPath(string path)
	{
		return ResolvePath(AppDirectory, path);
	}

	public static string GetCurrentDirectoryPath(string path)
	{
		return ResolvePath(Directory.GetCurrentDirectory(), path);
	}

	/// <summary>
	/// Null returns null, and a rooted path is returned unchanged. A relative path is combined with
	/// baseDirectory and normalized, so base C:\app with ..\logs gives C:\logs. If normalization
	/// throws SecurityException, the combined but unnormalized string is returned instead.
	/// </summary>
	public static string ResolvePath(string baseDirectory, string path)
	{
		if (path == null)
		{
			return null;
		}
		if (!Path.IsPathRooted(path))
		{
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
		return path;
	}

	/// <summary>
	/// Only svc is validated; a missing root directory just logs a warning and returns. A null
	/// result from GetAllowedRights is treated as no rights. A warning is logged when any of read,
	/// write or delete is allowed, naming the service account, or SYSTEM when it has no user name.
	/// </summary>
	public static void CheckRootDirectoryPermissions(ServiceDefinition svc, string rootDirectory, FileAccessRights rights)
	{
		if (svc == null)
		{
			throw new ArgumentNullException("svc");
		}
		if (!Directory.Exists(rootDirectory))
		{
			Log.Warning("The SFTP root directory doesn't exist. Ignoring.");
			return;
		}
		FileAccessRights valueOrDefault = ServiceDirectoryRights.GetAllowedRights(svc, rootDirectory, rights).GetValueOrDefault();
		List<string> permissions = new List<string>();
		if (valueOrDefault.HasFlag(FileAccessRights.Read))
		{
			permissions.Add("read");
		}
		if (valueOrDefault.HasFlag(FileAccessRights.Write))
		{
			permissions.Add("write");
		}
		if (valueOrDefault.HasFlag(FileAccessRights.Delete))
		{
			permissions.Add("delete");
		}
		if (permissions.Count > 0)
		{
			Log.Warning("User \"{UserName}\" has " + string.Join(", ", permissions) + " permissions for the SFTP root directory. Starting the service with this configuration can potentially lead to security breaches since anonymous users have these permissions as well. Be sure to double check your setup if it is secure before starting the service or accepting incoming connections.", svc.Credentials.UserName ?? "SYSTEM");
		}
	}
}
