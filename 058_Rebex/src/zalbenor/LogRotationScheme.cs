using System.Collections.Generic;
using System.IO;
using System;
using Rebex.DorviFen.Shared;

namespace zalbenor;

/// <summary>
/// Represents a log file rotation scheme.
/// </summary>
public class LogRotationScheme
{
    /// <summary>
    /// A fixed placeholder used for substituting <see cref="LogDateFormat"/> in <see cref="FileTemplate"/>.
    /// <example>Example: in `LogFile-{Date}.log`, the {Date} part is substituted with the actual date
    /// formatted according to the <see cref="LogDateFormat"/>.</example>
    /// </summary>
    public const string date_placeholder = "{Date}";

    /// <summary>
    /// Startup logs use millisecond timestamps so that several starts on one day get distinct
    /// files. The other logs get one file per day.
    /// </summary>
    private const string format_v1 = "yyyyMMdd-HHmmss-fff";
    private const string format_v2 = "yyyyMMdd";

    /// <summary>
    /// Initializes a new instance of the <see cref="LogRotationScheme"/> class.
    /// </summary>
    /// <param name="fileTemplate">
    /// The template for file names.
    /// <example>Example value: `LogFile-{Date}.log`</example>
    /// </param>
    /// <param name="directory">The directory where the log files are located.</param>
    /// <param name="logDateFormat">
    /// The format for the date in the file name.
    /// <example>Example value: "yyyyMMdd"</example>
    /// </param>
    /// <exception cref="System.ArgumentException">
    /// Thrown when the <paramref name="fileTemplate"/> does not have the "{Date}" placeholder just before the extension.
    /// </exception>
    /// <exception cref="System.ArgumentNullException">
    /// Thrown when <paramref name="directory"/> is null.
    /// </exception>
    public LogRotationScheme(string fileTemplate, string directory, string logDateFormat)
    {
        var baseFileName = Path.GetFileNameWithoutExtension(fileTemplate);
        // The placeholder must end the base name, as in "LogFile-{Date}.log". GetFileDate and the
        // wildcard search both rely on this shape.
        if (!baseFileName.EndsWith(date_placeholder))
            throw new ArgumentException($"File template must have {date_placeholder} placeholder just before the extension.", nameof(fileTemplate));

        LogDateFormat = logDateFormat ?? throw new ArgumentNullException(nameof(logDateFormat));
        FileTemplate = fileTemplate ?? throw new ArgumentNullException(nameof(fileTemplate));
        Directory = directory ?? throw new ArgumentNullException(nameof(directory));
    }

    /// <summary>
    /// Gets the directory where the log files are located.
    /// </summary>
    public string Directory { get; }

    /// <summary>
    /// Gets the template for file names.
    /// </summary>
    public string FileTemplate { get; }

    /// <summary>
    /// Gets the format for the date in the file name.
    /// </summary>
    public string LogDateFormat { get; }

    /// <summary>
    /// Retrieves the file name based on the specified date and time.
    /// </summary>
    /// <param name="dateTime">The date and time used to generate the file name.</param>
    /// <returns>The file name matching the specified date and time.</returns>
    public string GetFileNameForDate(DateTime dateTime) => FileTemplate.Replace(date_placeholder, dateTime.ToString(LogDateFormat));

    /// <summary>
    /// Gets the full path of the file with the specified date and time.
    /// </summary>
    /// <param name="dateTime">The date and time to be included in the file name.</param>
    /// <returns>The full path of the file.</returns>
    public string GetFilePathForDate(DateTime dateTime) => System.IO.Path.Combine(Directory, GetFileNameForDate(dateTime));

    /// <summary>
    /// Represents the file template of the log file without the date placeholder.
    /// </summary>
    public string TemplateFileName => FileTemplate.Replace(date_placeholder, "");

    /// <summary>
    /// The path with the placeholder removed, for example "dorvifen-server-.log" inside Directory.
    /// </summary>
    public string TemplateFilePath => System.IO.Path.Combine(Directory, TemplateFileName);

    /// <summary>
    /// Gets the rotation scheme of the audit log files.
    /// </summary>
    /// <returns>A <see cref="LogRotationScheme"/> for the audit log files.</returns>
    public static LogRotationScheme GetSshAuditLogs(string Directory) => new("dorvifen-audit-{Date}.log", Directory, format_v2);

    /// <summary>
    /// Gets the rotation scheme of the server log files.
    /// </summary>
    /// <returns>A <see cref="LogRotationScheme"/> for the server log files.</returns>
    public static LogRotationScheme GetServerLogs(string Directory) => new("dorvifen-server-{Date}.log", Directory, format_v2);

    /// <summary>
    /// Gets the rotation scheme of the web admin log files.
    /// </summary>
    /// <returns>A <see cref="LogRotationScheme"/> for the web admin log files.</returns>
    public static LogRotationScheme GetWebAdminLogs(string Directory) => new LogRotationScheme("dorvifen-wa-{Date}.log", Directory, format_v2);

    /// <summary>
    /// Gets the rotation scheme of the SSH startup log files.
    /// </summary>
    /// <returns>A <see cref="LogRotationScheme"/> for the SSH startup log files.</returns>
    public static LogRotationScheme GetSshStartupLogs(string Directory) => new LogRotationScheme("ssh-startup-{Date}.log", Directory, format_v1);

    /// <summary>
    /// Gets the rotation scheme of the web admin startup log files.
    /// </summary>
    /// <returns>A <see cref="LogRotationScheme"/> for the web admin startup log files.</returns>
    public static LogRotationScheme GetWebAdminStartupLogs(string Directory) => new LogRotationScheme("wa-startup-{Date}.log", Directory, format_v1);

    /// <summary>
    /// Gets the full paths of files matching the file template.
    /// </summary>
    /// <returns>An enumerable collection of file paths matching the file template.</returns>
    public IEnumerable<string> GetFilesFullPaths()
    {
        // A missing directory yields an empty sequence instead of an exception from
        // EnumerateFiles.
        if (!System.IO.Directory.Exists(Directory)) return Array.Empty<string>();

        // Entries that cannot be accessed are skipped instead of failing the whole enumeration.
        var options = new EnumerationOptions { IgnoreInaccessible = true };

        // {Date} becomes a wildcard, as in "dorvifen-server-*.log". This matches any text in that
        // position, so the results can include names whose date part does not parse.
        return System.IO.Directory.EnumerateFiles(Directory, FileTemplate.Replace(date_placeholder.ToString(), "*"), options);
    }

    /// <summary>
    /// Parses the file name to extract the date.
    /// </summary>
    /// <param name="fileName">The file name to parse.</param>
    /// <returns>The date extracted from the file name.</returns>
    public DateTime? GetFileDate(string fileName)
    {
        fileName = Path.GetFileName(fileName);
        // The date is read from the placeholder's offset in the template, for as many characters
        // as the format string has. This holds only when every format letter yields one character,
        // as "yyyyMMdd" yields 8 digits. A name shorter than offset plus length makes Substring
        // throw.
        var datePart = fileName.Substring(FileTemplate.IndexOf(date_placeholder, StringComparison.InvariantCulture), LogDateFormat.Length);
        // Parses with the invariant culture and the exact format. A mismatch returns null so
        // callers can skip the file.
        if (!DateTime.TryParseExact(datePart, LogDateFormat, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out var parsedDate))
            return null;
        return new DateTime?(parsedDate);
    }
}
