// Written from its callers (ApiLogController, LogController): the log folders that the admin lists. The server writes
// its log where data/config.yaml's logging section says (058's loader, 002's settings.Prepare: dorvifen-server-{Date}.log,
// a file a day), read here with the server's own loader; the admin writes its log where webconfig.yaml's logging section
// says (dorvifen-wa-{Date}.log, WebAdmin.Program). The server writes no access log and no startup logs: those are not
// configured (the routes answer so).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using bovsh;
using Rebex.SftpServer.Config.YamlConfig;
using AppPaths = mhtpo.AppPaths;

namespace Rebex.SftpServer.Config
{
	/// <summary>
	/// The web admin's log folder (webconfig.yaml's logging.location; a relative path is taken from the data folder).
	/// </summary>
	public class WebLoggingSection
	{
		public string Location { get; set; }

		public string NormalizedLocation => LoggingSection.LogTarget.ResolvePath(Location);
	}

	/// <summary>
	/// The server's log folders as the log page names them: ServerDiagnostics is the server's log, UserActions the access
	/// log (which the server does not write).
	/// </summary>
	public class LogsSection
	{
		public LogFolder ServerDiagnostics { get; init; }

		public LogFolder UserActions { get; init; }
	}

	public class LogFolder
	{
		public LogFolder(string location) => Location = location;

		public string Location { get; }

		public string NormalizedLocation => LoggingSection.LogTarget.ResolvePath(Location);
	}

	public static class LogFileNaming
	{
		public const string DateFormat = "yyyyMMdd";

		/// <summary>
		/// The file of one day: {Date} replaced by the date, as the server's rolling log names its files.
		/// </summary>
		public static string FormatFileName(string pattern, DateTime date) => pattern.Replace("{Date}", date.ToString(DateFormat));
	}
}

namespace Rebex.SftpServer.AdminWeb
{
	public static class ServerConfigurationLogs
	{
		/// <summary>
		/// The server's configuration as its start reads it from data/config.yaml (none there: the defaults).
		/// </summary>
		public static ServerConfiguration Load() => File.Exists(AppPaths.ConfigPath)
			? ServerConfigurationYamlLoader.Load(AppPaths.ConfigPath)
			: new ServerConfigurationYaml().ToConfiguration();

		extension(ServerConfiguration configuration)
		{
			public Config.LogsSection Logs => new Config.LogsSection { ServerDiagnostics = new Config.LogFolder(configuration.Logging.File?.FullPath) };

			public LogLocationToDisplay LogLocationToDisplay => new LogLocationToDisplay(new Config.LogFolder(configuration.Logging.File?.FullPath), null);
		}
	}

	/// <summary>
	/// The server's logs that the log page shows: SshLog is the server's log, AccessLog the access log.
	/// </summary>
	public record LogLocationToDisplay(Config.LogFolder SshLog, Config.LogFolder AccessLog);

	public static class Globals
	{
		public static string ServerVersion => BuildInfo.Version;
	}

	/// <summary>
	/// One log's folder and the files that it writes there (its name pattern, {Date} the day).
	/// </summary>
	public class LogLocation
	{
		public const string ServerLogPattern = "dorvifen-server-{Date}.log";
		public const string AccessLogPattern = "dorvifen-audit-{Date}.log";
		public const string WebAdminLogPattern = "dorvifen-wa-{Date}.log";

		private readonly string pattern;

		private LogLocation(string directory, string pattern)
		{
			Directory = directory;
			this.pattern = pattern;
		}

		public string Directory { get; }

		public string DateTimeFormat => "yyyy-MM-dd HH:mm:ss";

		public static LogLocation ForSshLog(string directory) => new LogLocation(directory, ServerLogPattern);

		public static LogLocation ForAccessLog(string directory) => new LogLocation(directory, AccessLogPattern);

		public static LogLocation ForWebAdminLog(string directory) => new LogLocation(directory, WebAdminLogPattern);

		/// <summary>
		/// Neither program writes a startup log: not configured.
		/// </summary>
		public static LogLocation ForSshStartupLog(string version) => null;

		public static LogLocation ForWebAdminStartupLog(string version) => null;

		public IEnumerable<(string RelativePath, DateTime LastWriteTime)> EnumerateRelativeFileNames() =>
			System.IO.Directory.Exists(Directory)
				? new DirectoryInfo(Directory).EnumerateFiles(pattern.Replace("{Date}", "*")).Select(file => (file.Name, file.LastWriteTime))
				: Enumerable.Empty<(string, DateTime)>();

		public string[] GetRelativeFileNames() => EnumerateRelativeFileNames().Select(file => file.RelativePath).ToArray();
	}
}
