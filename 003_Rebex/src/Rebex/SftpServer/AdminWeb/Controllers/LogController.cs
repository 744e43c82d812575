/*
 * Serves log files to the admin web UI. GetDates lists the days that have a log of a given type,
 * and GetLog returns one day's file as plain text. Both find the folder through GetLogDirectory,
 * which reads the server or web configuration. Both build file names from the shared per-type
 * pattern, where {Date} stands for an eight-digit yyyyMMdd stamp.
 */
using Rebex.SftpServer.Core;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Rebex.SftpServer.AdminWeb.Models;
using Rebex.SftpServer.Config;
using Rebex.SftpServer.WebConfig;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using ServerConfiguration = bovsh.ServerConfiguration;

namespace Rebex.SftpServer.AdminWeb.Controllers
{
	[Route("[controller]/[action]")]
	[ValidateAntiForgeryToken]
	public class LogController : Controller
	{
		private readonly LogsSection logs;
		private readonly WebLoggingSection webLogging;
		/// <summary>
		/// {Date} marks where the stamp sits. GetDates cuts the stamp out at that same offset in
		/// each found file name.
		/// </summary>
		private static readonly IDictionary<LogType, string> logFilePatterns = new Dictionary<LogType, string>
		{
			{LogType.WebAdmin,  "dorvifen-wa-{Date}.log"},
			{LogType.Access,    "dorvifen-audit-{Date}.log"},
			{LogType.Ssh,    "dorvifen-server-{Date}.log"},
		};


		public LogController(ServerConfiguration serverConfiguration, WebConfiguration webConfiguration)
		{
			this.logs = (serverConfiguration ?? throw new ArgumentNullException(nameof(serverConfiguration))).Logs;
			this.webLogging = (webConfiguration ?? throw new ArgumentNullException(nameof(webConfiguration))).Logging;
		}


		[HttpGet]
		public DateTime[] GetDates(LogType logType)
		{
			string directory;
			directory = this.GetLogDirectory(logType);
			// Null means that log section isn't configured, so the result is no dates rather than
			// an error.
			if (directory == null)
				return Array.Empty<DateTime>();
			if (!logFilePatterns.TryGetValue(logType, out var pattern))
				throw new NotSupportedException($"Log type {logType} is not supported.");
			if (!Directory.Exists(directory))
				return Array.Empty<DateTime>();
			// For WebAdmin the glob is dorvifen-wa-*.log and {Date} starts at index 12, so the
			// eight characters from there are parsed. Names that fail to parse yield default,
			// which the Where drops.
			return Directory.EnumerateFiles(directory, pattern.Replace("{Date}", "*"))
				.Select(Path.GetFileName)
				.Select(x => x.Substring(pattern.IndexOf("{Date}", StringComparison.InvariantCulture), "yyyyMMdd".Length))
				.Select((x) =>
				{
					DateTime.TryParseExact(x, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var result);
					return result;
				})
				.Where(x => x != default)
				.ToArray();
		}


		[HttpGet]
		public PhysicalFileResult GetLog(DateTime date, LogType logType)
		{
			string directory;
			directory = this.GetLogDirectory(logType);
			DateTime localDate;
			// The date is converted to local time before formatting, so the file name uses the
			// local day.
			localDate = date.ToLocalTime();
			string file;
			file = LogFileNaming.FormatFileName(logFilePatterns[logType], localDate);
			string path;
			path = Path.Combine(directory, file);
			return this.PhysicalFile(path, "text/plain");
		}


		private string GetLogDirectory(LogType logtype)
		{
			switch (logtype)
			{
				case LogType.Access:
					return this.logs?.UserActions?.NormalizedLocation;
				case LogType.Ssh:
					return this.logs?.ServerDiagnostics?.NormalizedLocation;
				case LogType.WebAdmin:
					return this.webLogging?.NormalizedLocation;
				default:
					throw new NotSupportedException($"Log type {logtype} is not supported.");
			}
		}
	}
}
