using Path = System.IO.Path;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using DasMulli.Win32.ServiceUtils;
using Rebex.SftpServer;
using Serilog;

namespace Server;

/// <summary>
/// Configurable constants for SFTP server settings.
/// </summary>
public static class Constants
{
	#region Static Access

	/// <summary>
	/// Lazy, so the folder is looked up once on first use, after CurrentDirectory may have been
	/// set.
	/// </summary>
	private static readonly Lazy<string> dataFolder = new(() =>
	{
		var dataFolder = AppFilePath("data");
		if (Directory.Exists(dataFolder)) return dataFolder;

		// If for some reason it does not exist, return default
		return Path.Join(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Alritix.IT", "SftpServer");
	});

	public const string aliases_file = "aliases";
	public const string aliases_default_file = "aliases-default";
	public const string config_file = "config.yaml";
	public const string config_default_file = "config-default.yaml";
	public const string license_file = "license.key";
	public const string logging_json = "logging.json";
	public const string license_trial_file = "license-trial.key";
	public const string user_db_file = "users.ldb";
	public const string web_config_file = "webconfig.yaml";
	public const string web_config_default_file = "webconfig-default.yaml";

	/// <summary>
	/// Alritix SFTP Server user data folder.
	/// </summary>
	public static string app_user_data => dataFolder.Value;

	public static string aliases => Path.Combine(app_user_data, "aliases");
	public static string aliases_default => Path.Combine(app_user_data, "aliases-default");

	/// <summary>
	/// Alritix SFTP Server user settings file.
	/// </summary>
	public static string config => Path.Combine(app_user_data, "config.yaml");
	/// <summary>
	/// Unlike config, this is computed once at type load, so a later change to CurrentDirectory
	/// does not affect it.
	/// </summary>
	public static string config_default { get; } = Path.Combine(app_user_data, "config-default.yaml");

	/// <summary>
	/// Alritix SFTP Server settings files.
	/// </summary>
	public static string[] settings_files { get; } = new[]
	{
		"config.yaml",
		"logging.json"
	};

	/// <summary>
	/// Alritix SFTP Server default settings files.
	/// </summary>
	public static string[] settings_files_defaults { get; } = settings_files.Select(file => Path.Combine(app_user_data, file)).ToArray();

	/// <summary>
	/// Global appsettings used by serilog.
	/// </summary>
	public static readonly string app_settings_file = Path.Combine(app_user_data, "appsettings.json");

	/// <summary>
	/// Alritix SFTP Server website default configuration settings.
	/// </summary>
	public static readonly string web_config_default = Path.Combine(app_user_data, "webconfig-default.yaml");

	/// <summary>
	/// Alritix SFTP Server log path.
	/// </summary>
	public static readonly string sftp_log_path = AppFilePath("logs/server.log");

	/// <summary>
	/// Alritix SFTP Server website configuration settings.
	/// </summary>
	public static readonly string web_config = AppFilePath("webconfig.yaml");

	/// <summary>
	/// Method to determined the latest log.
	/// </summary>
	/// <param name="pattern">Pattern to find latest file</param>
	/// <returns>Latest log path</returns>
	public static string? get_latest_logfile(string pattern)
	{
		 // Picks the greatest name by ordinal order, which is the newest only when file names sort
		 // by date.
		 return !Directory.Exists(logs_folder)
			? null
			: Directory.GetFiles(logs_folder, pattern)
				.MaxBy(file => file);

	}

	/// <summary>
	/// Alritix SFTP Server logs folder.
	/// </summary>
	public static string logs_folder => Path.Combine(app_user_data, "logs");

	public static ServiceSettings service_settings { get; } = new();

	public static string license_trial { get; } = Path.Combine(CurrentDirectory, "license-trial.key");

	/// <summary>
	/// Alritix SFTP Server trash can folder.
	/// </summary>
	public static string trashcan_folder => Path.Combine(app_user_data, "trashcan");

	/// <summary>
	/// Alritix SFTP Server crypt used folder.
	/// </summary>
	public static string crypt_folder => Path.Combine(app_user_data, "crypt");

	/// <summary>
	/// Alritix SFTP Server Uploads folder
	/// </summary>
	public static string upload_folder => Path.Combine(app_user_data, "uploads");

	/// <summary>
	/// Alritix SFTP Server database file.
	/// </summary>
	public static string user_db => Path.Combine(app_user_data, "users.ldb");

	#endregion

	private static string? current_directory;

	/// <summary>
	/// Default folder used as root for relative paths in configuration.
	/// </summary>
	public static string CurrentDirectory
	{
		// Computed on first read and cached; setting the property first overrides the assembly
		// folder for all later relative paths.
		get => current_directory ??= Path.GetDirectoryName(Assembly.GetExecutingAssembly()!.Location)!;
		set => current_directory = value;
	}

	/// <summary>
	/// Paths relative to the application folder.
	/// </summary>
	/// <param name="relative_path">Path that is relative to the application.</param>
	public static string AppFilePath(string relative_path)
	{
		return ToFullPath(CurrentDirectory, relative_path)!;
	}

	#region Current Folders
	[return: NotNullIfNotNull("path")]
	public static string? CurrentFilePath(string? path) => ToFullPath(Directory.GetCurrentDirectory(), path);
	#endregion

	[return: NotNullIfNotNull("path")]
	public static string? ToFullPath(string root_path, string? path)
	{
		if (path == null) return null;
		// Rooted paths ignore root_path and are only normalised.
		if (Path.IsPathRooted(path)) return Path.GetFullPath(path);
		var combined_path = Path.Combine(root_path, path);
		try
		{
			return Path.GetFullPath(combined_path);
		}
		catch (System.Security.SecurityException ex)
		{
			// On a security failure the combined but unnormalised path is returned, so it may
			// still contain relative segments.
			Log.Error(ex, "Exception while getting full path of 'combine(realz,{path})', will return combine(realz, path) instead.", combined_path);

			return combined_path;
		}
	}

	/// <summary>
	/// Verify a service has access to a folder.
	/// </summary>
	public static void VerifyFolderAccessForUser(ServiceDefinition service_definition, string path, FileAccessRights expected_rights)
	{
		if (service_definition == null) throw new ArgumentNullException(nameof(service_definition));

		// A missing folder only logs a warning and is not created.
		if (!Directory.Exists(path))
		{
			Log.Warning("Cannot check the path, the folder does not exist.");
			return;
		}

		// A null result becomes no rights at all.
		var user_rights = service_definition.user_rights_for_folder(path, expected_rights).GetValueOrDefault();

		var missing_rights = new List<string>();

		// These flags record rights that are present, despite the list name.
		if (user_rights.HasFlag(FileAccessRights.Read)) missing_rights.Add("read");

		if (user_rights.HasFlag(FileAccessRights.Write)) missing_rights.Add("write");

		if (user_rights.HasFlag(FileAccessRights.Delete)) missing_rights.Add("delete");

		if (missing_rights.Count <= 0) return;

		Log.Warning("The service does not have expected " + string.Join(", ", missing_rights) + " permission on the path: ", service_definition.service_account());
	}
}
