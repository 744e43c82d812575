using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;

namespace Rebex.SftpServer.Logging
{
    public class UnitConverter
    {
        public const string Date = "{Date}";

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string _rootPath;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string _file;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string _format;

        private const string DateFormat = @"yyyyMMdd-HHmmss-fff";
        private const string DateFormatWithoutTime = @"yyyyMMdd";

        public UnitConverter(string file, string rootPath, string format)
        {
            _format = format ?? throw new ArgumentNullException(nameof(format));
            _file = file ?? throw new ArgumentNullException(nameof(file));
            _rootPath = rootPath ?? throw new ArgumentNullException(nameof(rootPath));

            // The placeholder is required because every name is built and matched by replacing it.
            // Without it, Enumerate and Parse could not find the date.
            if (!file.Contains(Date))
                throw new ArgumentException(@$"{Date} can only be in file name param ({nameof(file)})", nameof(file));
        }

        public string Folder => _rootPath;

        public string File => _file;

        public string Path => System.IO.Path.Combine(Folder, File);

        public string Format => _format;

        /// <summary>
        /// The placeholder is replaced with the date in Format. With yyyyMMdd the audit file name
        /// becomes eight digits followed by ".audit-log.txt".
        /// </summary>
        public string FilePath(DateTime date) => File.Replace(Date, date.ToString(Format));

        public string FullPath(DateTime date) => System.IO.Path.Combine(Folder, FilePath(date));

        public static UnitConverter AuditLogFile(string folder)
        {
            // Daily files use the date-only format, so one file exists per day. Debug files use a
            // millisecond-resolution stamp.
            return new UnitConverter(string.Format(@"{0}.audit-log.txt", Date), folder, DateFormatWithoutTime);
        }

        public static UnitConverter AccessLogFile(string folder)
        {
            return new UnitConverter(string.Format(@"{0}.access-log.txt", Date), folder, DateFormatWithoutTime);
        }

        public static UnitConverter SessionLogFile(string folder)
        {
            return new UnitConverter(string.Format(@"{0}.session-log.txt", Date), folder, DateFormatWithoutTime);
        }

        public static UnitConverter DebugLogFile(string folder)
        {
            return new UnitConverter(string.Format(@"{0}.debug-log.txt", Date), folder, DateFormat);
        }

        public static UnitConverter FailedDebugLogFile(string folder)
        {
            // Uses the same format as DebugLogFile but its own name pattern, so the two sets of
            // files are enumerated and rotated separately.
            return new UnitConverter(string.Format(@"{0}.failed-debug-log.txt", Date), folder, DateFormat);
        }

        /// <summary>
        /// Enumerates all files that match this <see cref="UnitConverter"/>.
        /// </summary>
        /// <returns>Unsorted file paths that match this <see cref="UnitConverter"/>.</returns>
        public IEnumerable<string> Enumerate()
        {
            if (!Directory.Exists(Folder))
                return Array.Empty<string>();

            var enumerationOptions = new EnumerationOptions {IgnoreInaccessible = true,};
            // The placeholder becomes "*", for example "*.debug-log.txt". IgnoreInaccessible skips
            // entries that cannot be read instead of throwing.
            return Directory.EnumerateFiles(Folder, File.Replace(Date, "*"), enumerationOptions);
        }

        /// <summary>
        /// Parses a file <see cref="DateTime"/> stored in the name, if found.
        /// </summary>
        /// <param name="path">The file name or path. If path is a combined path, the whole path does not have to match this <see cref="UnitConverter"/>.</param>
        /// <returns>The <see cref="DateTime"/> parsed from the filename, if found. Otherwise null.</returns>
        public DateTime? Parse(string path)
        {
            // Get just the file name (no path)
            var fileName = System.IO.Path.GetFileName(path);

            // Find index of the date value
            var dateIndex = File.IndexOf(Date, StringComparison.InvariantCulture);
            // Get file date substring
            var dateStr = fileName[dateIndex..(dateIndex + Format.Length)];

            // Parse
            return DateTime.TryParseExact(dateStr, Format, CultureInfo.InvariantCulture, DateTimeStyles.None, out var date)
                ? date
                : null;
        }
    }
}
