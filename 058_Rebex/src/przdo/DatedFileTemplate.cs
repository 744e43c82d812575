using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Globalization;

namespace przdo;

/// <summary>
/// Pairs a file name template holding a date placeholder with a directory and a date format, to
/// build, list and date files.
/// </summary>
public class DatedFileTemplate
{
	public const string DatePlaceholder = "{Date}";
	private const string PreciseDateFormat = "yyyyMMdd-HHmmss-fff";
	private const string DayDateFormat = "yyyyMMdd";

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly string directory;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly string template;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly string format;

	/// <summary>
	/// Path will be derived from <paramref name="pathTemplate"/> with <see cref="DatePlaceholder"/> placeholder replaced with actual date.
	/// </summary>
	public DatedFileTemplate(string pathTemplate, string directoryPath, string dateFormat)
	{
		// The placeholder must end the file name without extension; ParseDate reads the date at
		// the placeholder's offset and depends on a fixed text before it.
		if (!Path.GetFileNameWithoutExtension(pathTemplate).EndsWith(af.av(3666)))
			throw new System.ArgumentException(af.av(3673), nameof(pathTemplate));
		// Null checks run after the suffix check, so a null pathTemplate fails in
		// Path.GetFileNameWithoutExtension rather than with ArgumentNullException.
		format = dateFormat ?? throw new ArgumentNullException(nameof(dateFormat));
		template = pathTemplate ?? throw new ArgumentNullException(nameof(pathTemplate));
		directory = directoryPath ?? throw new ArgumentNullException(nameof(directoryPath));
	}

	public string DirectoryPath => directory;

	public string PathTemplate => template;

	public string DateFormat => format;

	/// <summary>
	/// Convert internal path formatted with `{Date}` into actual file path with given <paramref name="date"/> date.
	/// </summary>
	public string GetFileName(DateTime date) => PathTemplate.Replace(af.av(3666), date.ToString(DateFormat));

	/// <summary>
	/// Get file path corresponding to <paramref name="date"/>
	/// </summary>
	public string GetFilePath(DateTime date) => Path.Combine(DirectoryPath, GetFileName(date));

	/// <summary>
	/// Remove date part from path template
	/// </summary>
	public string PathWithoutDate => template.Replace(af.av(3666), "");

	/// <summary>
	/// Get directory containing all files according to template path
	/// </summary>
	public string TemplateDirectory => Path.Combine(directory, PathWithoutDate);

	#region log helpers

	/// <summary>
	/// <paramref name="directoryPath"/>: Logs directory
	/// </summary>
	public static DatedFileTemplate LogFile(string directoryPath) => new DatedFileTemplate(af.av(4068), directoryPath, af.av(4062));

	/// <summary>
	/// <paramref name="directoryPath"/>: Logs directory
	/// </summary>
	public static DatedFileTemplate SecondLogFile(string directoryPath) => new DatedFileTemplate(af.av(4039), directoryPath, af.av(4062));

	/// <summary>
	/// <paramref name="directoryPath"/>: Sessions directory
	/// </summary>
	public static DatedFileTemplate SessionFile(string directoryPath) => new DatedFileTemplate(af.av(4002), directoryPath, af.av(4062));

	/// <summary>
	/// <paramref name="directoryPath"/>: Diagnostics directory
	/// </summary>
	public static DatedFileTemplate DiagnosticsFile(string directoryPath) => new DatedFileTemplate(af.av(3993), directoryPath, af.av(3952));

	/// <summary>
	/// <paramref name="directoryPath"/>: Diagnostics directory
	/// </summary>
	public static DatedFileTemplate SecondDiagnosticsFile(string directoryPath) => new DatedFileTemplate(af.av(3940), directoryPath, af.av(3952));

	#endregion

	/// <summary>
	/// Get paths of files in directory matching the template
	/// </summary>
	public IEnumerable<string> EnumerateFiles()
	{
		// A missing directory yields an empty sequence instead of an exception.
		if (!Directory.Exists(DirectoryPath)) return Array.Empty<string>();

		var options = new EnumerationOptions { IgnoreInaccessible = true };
		// The placeholder becomes a wildcard pattern; unreadable entries are skipped rather than
		// stopping the listing.
		return Directory.EnumerateFiles(DirectoryPath, PathTemplate.Replace(af.av(3666), af.av(3930)), options);
	}

	/// <summary>
	/// Parse date from file name at position of date placeholder
	/// </summary>
	public DateTime? ParseDate(string path)
	{
		path = Path.GetFileName(path);
		int index = PathTemplate.IndexOf(af.av(3666), StringComparison.InvariantCulture);
		// Assumes the formatted date has the same length as the format string, as with fixed-width
		// numeric formats; a name too short for the date gives null.
		if (index < 0 || index + DateFormat.Length > path.Length) return null;
		string datePart = path.Substring(index, DateFormat.Length);
		// Exact invariant-culture parsing, so names whose date text does not match the format are
		// dropped instead of misread.
		if (!DateTime.TryParseExact(datePart, DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime date))
			return null;
		return date;
	}
}
