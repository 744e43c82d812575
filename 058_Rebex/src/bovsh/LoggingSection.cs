/*
 * Describes where logs go: either a console target and a file target, or a single custom
 * configuration file. Each constructor fills only its own half, so the other half stays null. A
 * LogTarget carries an optional path, a minimum event level and an optional limit on retained
 * files.
 */
using System;
using System.Diagnostics;
using Serilog.Events;

namespace bovsh;

public class LoggingSection
{
	public class LogTarget
	{
		/// <summary>
		/// One shared instance backs Default, and MinimumLevel is settable, so changing the level
		/// through Default affects every holder of that instance.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static readonly LogTarget defaultTarget = new LogTarget(null, LogEventLevel.Information, null);

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly string path;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private LogEventLevel minimumLevel;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly int? maxFileCount;

		public static LogTarget Default => defaultTarget;

		public string Path => path;

		/// <summary>
		/// Blank, whitespace-only or null paths resolve to null; any other path is passed to
		/// GetFullPath.
		/// </summary>
		public static string ResolvePath(string path)
		{
			return string.IsNullOrWhiteSpace(path) ? null : Rebex.SftpServer.PathUtils.GetFullPath(path);
		}

		public string FullPath => ResolvePath(Path);

		public LogEventLevel MinimumLevel
		{
			get
			{
				return minimumLevel;
			}
			set
			{
				minimumLevel = value;
			}
		}

		public int? MaxFileCount => maxFileCount;

		public LogTarget(string path, LogEventLevel minimumLevel, int? maxFileCount)
		{
			// A limit of zero or below throws, so a limit of 0 is rejected while null is accepted.
			if (maxFileCount.HasValue && maxFileCount <= 0)
			{
				throw new ArgumentOutOfRangeException("maxFileCount", "Retain count limit must be a positive number or null");
			}
			this.path = path;
			MinimumLevel = minimumLevel;
			this.maxFileCount = maxFileCount;
		}
	}

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly LogTarget console;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly LogTarget file;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string customConfigurationFile;

	public LogTarget Console => console;

	public LogTarget File => file;

	public string CustomConfigurationFile
	{
		get
		{
			return customConfigurationFile;
		}
		set
		{
			customConfigurationFile = value;
		}
	}

	/// <summary>
	/// The console and file targets stay null when this constructor is used.
	/// </summary>
	public LoggingSection(string customConfigurationFile)
	{
		CustomConfigurationFile = customConfigurationFile ?? throw new ArgumentNullException("customConfigurationFile");
	}

	/// <summary>
	/// Custom configuration file stays null here; the targets may themselves be null.
	/// </summary>
	public LoggingSection(LogTarget console, LogTarget file)
	{
		this.console = console;
		this.file = file;
	}
}
