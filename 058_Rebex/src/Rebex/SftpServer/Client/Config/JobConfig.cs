using System;
using System.Net;

using Serilog.Events;

namespace Rebex.SftpServer.Client.Config;

/// <summary>
/// Plain holder for the address whitelist and job flags; the array is stored as given, so callers
/// share it.
/// </summary>
public class JobConfig(IPEndPoint[] whitelist, bool whitelistOnly, bool runInMemory, bool confirmDownload)
{
    public IPEndPoint[] Whitelist { get; } = whitelist;
    public bool WhitelistOnly { get; } = whitelistOnly;
    public bool RunInMemory { get; } = runInMemory;
    public bool ConfirmDownload { get; } = confirmDownload;
}

public class LoggingConfig(LoggingConfig.SinkConfig consoleSink, LoggingConfig.SinkConfig fileSink)
{
    /// <summary>
    /// This overload leaves both sinks null and only sets the file path, so code reading
    /// ConsoleSink or FileSink must handle null when this constructor is used.
    /// </summary>
    public LoggingConfig(string logFilePath)
        : this(null!, null!)
    {
        LogFilePath = logFilePath ?? throw new ArgumentNullException(nameof(logFilePath));
    }

    public SinkConfig ConsoleSink { get; } = consoleSink;

    public SinkConfig FileSink { get; } = fileSink;

    public string LogFilePath { get; set; } = null!;

    /// <summary>
    /// Represents an output destination for logging events,
    /// containing format options and a <see cref="LogEventLevel"/>.
    /// </summary>
    public class SinkConfig
    {
        /// <param name="formatString">
        /// The format string of this sink.
        /// </param>
        /// <param name="level">
        /// Minimum log level for this sink.
        /// </param>
        /// <param name="fileSizeLimitKB">
        /// For file logging this can be used to set the size limit for the file in kilobytes.
        /// </param>
        public SinkConfig(string? formatString, LogEventLevel level, int? fileSizeLimitKB)
        {
            // A null limit skips this check because lifted comparison with null is false; only
            // zero or negative values are rejected.
            if (fileSizeLimitKB <= 0)
            {
                throw new ArgumentOutOfRangeException(
                    nameof(fileSizeLimitKB),
                    "The file size limit must be a positive value.");
            }

            FormatString = formatString;
            Level = level;
            FileSizeLimitKB = fileSizeLimitKB;
        }

        /// <summary>
        /// Represents a SinkConfig with no format string and the log level set to Information.
        /// </summary>
        public static SinkConfig Default => _default;

        public string? FormatString { get; }

        /// <summary>
        /// Recomputed on each read, so it follows FormatString but costs an unescape call every
        /// time.
        /// </summary>
        public string? SanitizedFormatString => SanitizeFormatString(FormatString);

        /// <summary>
        /// Settable, so the shared Default instance can have its level changed for every user of
        /// it.
        /// </summary>
        public LogEventLevel Level { get; set; }

        public int? FileSizeLimitKB { get; }

        /// <summary>
        /// Normalizes the <paramref name="format"/> string.
        /// </summary>
        /// <param name="format">
        /// The format string to be sanitized. If this is null or whitespace, the method returns null.
        /// </param>
        /// <returns>
        /// The normalized format string.
        /// </returns>
        public static string SanitizeFormatString(string? format)
        {
            // Null, empty or whitespace-only formats all map to null, meaning no custom format.
            return string.IsNullOrWhiteSpace(format)
                ? null!
                : Bootstrap.UnescapeFormat(format);
        }

        /// <summary>
        /// A single shared instance backs Default; its Level is mutable.
        /// </summary>
        private static readonly SinkConfig _default = new(null, LogEventLevel.Information, null);
    }
}
