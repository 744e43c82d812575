/*
 * Maps a file-name pattern that holds the {Date} placeholder, together with a date format, to log
 * file names and back again. GetFileName fills in the date, GetLogFiles lists files whose names
 * match the pattern with a wildcard in its place, and GetDate parses the date back out of a name.
 * The factory methods fix a pattern and pick a millisecond or day-only format.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;

#nullable enable

namespace Rebex;

#pragma warning disable CA1062

public class LogListener
{

	public const string PatternOfDate = "{Date}";

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly string _logRootDir,
		_filePathPattern,
		_datePattern;

	/// <summary>
	/// This format is 19 characters long; GetDate cuts exactly that many characters from a name.
	/// </summary>
	private const string FileSuffixFormat = @"yyyyMMdd-HHmmss-fff";
	private const string DateOnlySuffixFormat = "yyyyMMdd";

	public LogListener(string filePathPattern, string logRootDir, string datePattern)
	{
		_datePattern = datePattern ?? throw new ArgumentNullException(nameof(datePattern));
		_filePathPattern = filePathPattern ?? throw new ArgumentNullException(nameof(filePathPattern));
		_logRootDir = logRootDir ?? throw new ArgumentNullException(nameof(logRootDir));

		// Every method locates the placeholder, so the constructor requires it.
		if (!filePathPattern.Contains(PatternOfDate))
			throw new ArgumentException(@"Pattern may not contain 'date pattern'.", nameof(filePathPattern));
	}

	public string LogRootDir => _logRootDir;

	public string FilePathPattern => _filePathPattern;
	public string FullPathPattern => Path.Combine(LogRootDir, FilePathPattern);

	public string DatePattern => _datePattern;

	public string GetFileName(DateTime date) => FilePathPattern.Replace(PatternOfDate, date.ToString(DatePattern));

	public string GetFilePath(DateTime date) => Path.Combine(LogRootDir, GetFileName(date));

	public static LogListener Server(string logRootDir) => new (@"server-" + PatternOfDate + @".log", logRootDir, FileSuffixFormat);
	public static LogListener CredentialInfos(string logRootDir) => new (@"credentialinfos-" + PatternOfDate + @".log", logRootDir, FileSuffixFormat);
	public static LogListener Secondary(string logRootDir) => new (global::ag.UC("HString.fiLogPattern"), logRootDir, FileSuffixFormat);

	public static LogListener Startup(string logRootDir) => new (@"startup-" + PatternOfDate + @".log", logRootDir, DateOnlySuffixFormat);

	public static LogListener StartupConsole(string logRootDir) => new (@"startup.console-" + PatternOfDate + @".log", logRootDir, DateOnlySuffixFormat);

	public IEnumerable<string> GetLogFiles()
	{
		if (!Directory.Exists(LogRootDir))
		{
			// A missing directory yields an empty list instead of an enumeration exception.
			return Array.Empty<string>();
		}

		var options = new EnumerationOptions
		{
			IgnoreInaccessible = true
		};

		// The returned paths include LogRootDir.
		return Directory.EnumerateFiles(LogRootDir, FilePathPattern.Replace(PatternOfDate, global::ag.UC("HString.fiWildcard")), options);
	}

	public DateTime? GetDate(string fileName)
	{
		fileName = Path.GetFileName(fileName);
		var index = FilePathPattern.IndexOf(PatternOfDate, StringComparison.InvariantCulture);
		// Assumes the text before {Date} is literal, so the date starts at the same index in the
		// name; for "server-{Date}.log" that index is 7.
		var text = fileName.Substring(startIndex: index, _datePattern.Length);
		// Names whose date text doesn't parse give null.
		return DateTime.TryParseExact(text, DatePattern, CultureInfo.InvariantCulture, DateTimeStyles.None, out var date)
			? date
			: null;
	}
}
