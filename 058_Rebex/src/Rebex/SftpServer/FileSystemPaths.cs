/*
 * Resolves the folders and files the server uses for data, configuration, licences, users and
 * temporary files, and checks a service account's rights on a directory. Most paths hang off the
 * data directory. That is the "data" folder beside the executing assembly when it exists, and
 * otherwise a fixed folder under C:\ProgramData, with environment variables expanded. The static
 * constructor computes the fixed paths once, while the properties recombine their paths on each
 * read. Any static access, including the BasePath setter, runs the static constructor first, so
 * those fields are resolved from the assembly's own folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security;
using DasMulli.Win32.ServiceUtils;
using Serilog;

namespace Rebex.SftpServer;
using Path = System.IO.Path;

public static class FileSystemPaths
{
	/// <summary>
	/// Expanded form of the raw directory, so %NAME% tokens become real folders; the unexpanded
	/// form stays available for RawDataSubdirectoryPath.
	/// </summary>
	private static readonly Lazy<string> dataDirectory =
		new Lazy<string>(() => Environment.ExpandEnvironmentVariables(rawDataDirectory.Value));

	/// <summary>
	/// Evaluated once on first use; an existing data folder next to the assembly takes precedence
	/// over the machine-wide fallback.
	/// </summary>
	private static readonly Lazy<string> rawDataDirectory = new Lazy<string>(() =>
	{
		var inBaseDir = ResolveFromBasePath("data");
		if (Directory.Exists(inBaseDir))
		{
			return inBaseDir;
		}

		return Path.Join("C:\\ProgramData", "RebexSftpServer", "data");
	});
	public const string AliasDir = "aliases";
	public const string AliasDefaultDir = "aliases-default";

	public const string ConfigFileName = "config.yaml";
	public const string ConfigDefaultFileName = "config-default.yaml";
	public const string LicenseFile = "license.key";

	private static readonly string tempDirectory;
	private static readonly string[] probeDirectoryNames;
	private static readonly string[] probeDirectories;
	public const string LoggingConfigFile = "logging.json";
	public static readonly string DefaultPath;
	public static readonly string DataSubdirectoryPath;
	public static readonly string RawDataSubdirectoryPath;
	public static readonly string BaseLicenseDbPath;
	public static readonly string InstallationSubdirectoryPath;

	private static string? basePath;
	private static readonly MasterRoutingDirectoryPositionManager directoryPositionManager;

	public const string TrialLicenseFile = "license-trial.key";
	private static readonly string legacyUsersDbPath;
	public const string UsersFile = "users.ldb";
	public const string WebConfigFileName = "webconfig.yaml";
	public const string WebConfigDefaultFileName = "webconfig-default.yaml";

	static FileSystemPaths()
	{
		// Must be assigned before the next line, which reads it through ProbeDirectoryNames;
		// reading DataDirectory there also forces both lazy directory values.
		probeDirectoryNames = new[] { "Program Files", "Program Files (x86)" };
		probeDirectories = EnumerableExtensions.SelectToArray(ProbeDirectoryNames, p => Path.Combine(DataDirectory, p));
		DefaultPath = Path.Combine(DataDirectory, "licence.xml");
		directoryPositionManager = new MasterRoutingDirectoryPositionManager();
		tempDirectory = Path.Combine(DataDirectory, "temp");
		DataSubdirectoryPath = Path.Combine(DataDirectory, "software");
		RawDataSubdirectoryPath = Path.Combine(RawDataDirectory, "software");
		InstallationSubdirectoryPath = ResolveFromBasePath("software");
		legacyUsersDbPath = Path.Combine(BasePath, "UsersDB.ldb");
		BaseLicenseDbPath = ResolveFromBasePath("license.ldb");
	}

	public static string DataDirectory => dataDirectory.Value;

	public static string RawDataDirectory => rawDataDirectory.Value;

	public static string AliasDirectory => Path.Combine(DataDirectory, AliasDir);

	public static string AliasDefaultDirectory => Path.Combine(DataDirectory, AliasDefaultDir);

	public static string ConfigFile => Path.Combine(DataDirectory, ConfigFileName);

	public static string TempDirectory => tempDirectory;

	public static string[] ProbeDirectoryNames => probeDirectoryNames;

	public static string[] ProbeDirectories => probeDirectories;

	/// <summary>
	/// Returns null when the licenses folder is missing or nothing matches, because MaxBy yields
	/// null for an empty sequence of strings. "Latest" means the greatest full path by string
	/// comparison, not by date: between license-2.key and license-10.key it picks license-2.key,
	/// since '2' sorts after '1'.
	/// </summary>
	public static string? FindLatestLicenseFile(string searchPattern)
	{
		if (!Directory.Exists(LicensesDirectory))
		{
			return null;
		}

		return Directory.GetFiles(LicensesDirectory, searchPattern).MaxBy(p => p);
	}

	public static string ProbeLicensePath => Path.Combine(DataDirectory, "licences", "license.xml");

	public static string LicensesDirectory => Path.Combine(DataDirectory, "licenses");

	public static MasterRoutingDirectoryPositionManager DirectoryPositionManager => directoryPositionManager;

	public static string LegacyUsersDbPath => legacyUsersDbPath;

	public static string UsersDBPath => Path.Combine(DataDirectory, UsersFile);

	public static string WebConfigFile => Path.Combine(DataDirectory, WebConfigFileName);

	public static string WebConfigDefaultFile => Path.Combine(DataDirectory, WebConfigDefaultFileName);

	public static string LicenseFilePath => Path.Combine(DataDirectory, LicenseFile);

	public static string BasePath
	{
		get
		{
			// Caches the assembly folder on first read; a value assigned through the setter is
			// returned as is and never recomputed.
			var value = basePath;
			if (value == null)
			{
				basePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			}

			return basePath!;
		}
		set => basePath = value;
	}

	public static string ResolveFromBasePath(string path)
	{
		return NormalizePath(BasePath, path);
	}

	[return: NotNullIfNotNull("path")]
	public static string? ResolveFromCurrentDirectory(string? path)
	{
		return NormalizePath(Directory.GetCurrentDirectory(), path);
	}

	[return: NotNullIfNotNull("path")]
	public static string? NormalizePath(string basePath, string? path)
	{
		if (path == null)
		{
			return null;
		}

		if (Path.IsPathRooted(path))
		{
			return Path.GetFullPath(path);
		}

		var combined = Path.Combine(basePath, path);
		try
		{
			return Path.GetFullPath(combined);
		}
		catch (SecurityException ex)
		{
			Log.Error(ex, "Failed to normalize path {Path}", combined);
			return combined;
		}
	}

	/// <summary>
	/// Only logs and never throws for missing rights; a nonexistent directory produces one warning
	/// and nothing else.
	/// </summary>
	public static void CheckDirectoryAccess(ServiceDefinition serviceDefinition, string path, FileAccessRights rights)
	{
		if (serviceDefinition == null)
		{
			throw new ArgumentNullException(nameof(serviceDefinition));
		}

		if (!Directory.Exists(path))
		{
			Log.Warning("FixFileRightsShallThisDirNotExist");
			return;
		}

		// A null result counts as no missing rights, so nothing more is logged. Missing Read and
		// Delete become "r, d", appended to the message key, with the account name passed as the
		// log argument.
		var fileAccessRights = ServiceAccountRights.GetMissingRights(serviceDefinition, path, rights).GetValueOrDefault();
		var list = new List<string>();
		if (fileAccessRights.HasFlag(FileAccessRights.Read))
		{
			list.Add("r");
		}

		if (fileAccessRights.HasFlag(FileAccessRights.Write))
		{
			list.Add("w");
		}

		if (fileAccessRights.HasFlag(FileAccessRights.Delete))
		{
			list.Add("d");
		}

		if (list.Count <= 0)
		{
			return;
		}

		Log.Warning("FixFileRightsUserDoesntHaveRights" + string.Join(", ", list) + ")",
			ServiceDefinitionExtensions.GetAccountName(serviceDefinition));
	}
}
