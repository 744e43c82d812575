using Serilog.Events;
using System.Diagnostics.CodeAnalysis;

namespace htvby;

/// <summary>
/// Represents the server (application) logging settings.
/// </summary>
public class LoggingConfig
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string? customConfigurationFile;

    /// <summary>
    /// Combined configuration from access and server logging config file.
    /// </summary>
    public string? CustomConfigurationFile
    {
        get => this.customConfigurationFile;
        set => this.customConfigurationFile = value;
    }

    /// <summary>
    /// Gets the server log settings.
    /// </summary>
    public LoggingConfig.LogSettings? Server { get; }

    /// <summary>
    /// Gets the access log settings.
    /// </summary>
    public LoggingConfig.LogSettings? Access { get; }

    /// <summary>
    /// Only this constructor sets a custom file, and it leaves Server and Access null, so code
    /// reading either must allow for null when a custom file is used.
    /// </summary>
    public LoggingConfig(string? customConfigurationFile)
    {
        if (customConfigurationFile is null)
            throw new System.ArgumentNullException(ai.ay(301));

        this.CustomConfigurationFile = customConfigurationFile;
    }

    /// <summary>
    /// This constructor leaves CustomConfigurationFile null; the two ways of building the object do
    /// not mix.
    /// </summary>
    public LoggingConfig(LoggingConfig.LogSettings? access, LoggingConfig.LogSettings? server)
    {
        this.Access = access;
        this.Server = server;
    }
    
    public class LogSettings
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly string? location;

        public string? Location
        {
            get => this.location;
        }

        /// <summary>
        /// Rooted original <see cref="Location" />.
        /// </summary>
        public string? FullLocation
        {
            // Null, empty or whitespace-only locations give null instead of a rooted path, so
            // callers must handle null.
            get => string.IsNullOrWhiteSpace(this.Location) ? null : kjmab.rtwfy(this.Location);
        }

        /// <summary>
        /// Determines the minimum level of severity that is written to the log.
        /// </summary>
        public Serilog.Events.LogEventLevel MinLevel { get; set; }

        /// <summary>
        /// Determines the maximum number of log files to keep.
        /// </summary>
        public int? MaxFileCount { get; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly LoggingConfig.LogSettings defaultSettings = new LoggingConfig.LogSettings(null, Serilog.Events.LogEventLevel.Information, null);

        public static LoggingConfig.LogSettings Default
        {
            get => LoggingConfig.LogSettings.defaultSettings;
        }

        public LogSettings(string? location, Serilog.Events.LogEventLevel minLevel, int? maxFileCount)
        {
            // Null means no limit; a given count must be at least 1, so zero or a negative count
            // throws.
            if (maxFileCount.HasValue && maxFileCount.GetValueOrDefault() <= 0)
                throw new System.ArgumentOutOfRangeException(ai.ay(709), ai.ay(754));
            this.location = location;
            this.MinLevel = minLevel;
            this.MaxFileCount = maxFileCount;
        }
    }
}
