using NotNullAttribute = JetBrains.Annotations.NotNullAttribute;
using System;
using System.Diagnostics;
using JetBrains.Annotations;
using Serilog.Events;

// ReSharper disable PossibleMultipleEnumeration

namespace Rebex.SftpServer.Core;

/// <summary>
/// Runtime configuration
/// </summary>
[PublicAPI]
public class LoggingConfiguration {

    /// <summary>
    /// Logging configuration for <see cref="Access"/>
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly LogSettings access;

    /// <summary>
    /// Logging configuration for <see cref="Server"/>
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly LogSettings server;

    /// <summary>
    /// Custom app configuration
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string customConfigurationFile;

    /// <summary>
    /// Initializes a new instance of the <see cref="LoggingConfiguration"/> class.
    /// </summary>
    public LoggingConfiguration([NotNull] string customConfigurationFile) {
        // The path constructor rejects null but leaves Access and Server null despite their
        // NotNull annotation, so callers must not read them on an instance built this way.
        CustomConfigurationFile = customConfigurationFile ??
                                    throw new ArgumentNullException(nameof(customConfigurationFile));
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="LoggingConfiguration"/> class.
    /// </summary>
    public LoggingConfiguration(LogSettings access, LogSettings server) {
        // This constructor stores both settings as given, without a null check, and leaves
        // CustomConfigurationFile null.
        this.access = access;
        this.server = server;
    }

    /// <summary>
    /// Gets <see cref="LogSettings"/> for details and access logs
    /// </summary>
    [NotNull]
    public LogSettings Access {
        get => access;
    }

    /// <summary>
    /// Gets <see cref="LogSettings"/> for main server log
    /// </summary>
    [NotNull]
    public LogSettings Server {
        get => server;
    }

    /// <summary>
    /// Gets or sets custom app configuration
    /// </summary>
    [CanBeNull]
    public string CustomConfigurationFile {
        get => customConfigurationFile;

        set => customConfigurationFile = value;
    }

    /// <summary>
    /// Logging configuration for a single log
    /// </summary>
    public class LogSettings {

        /// <summary>
        /// Logging path
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string location;
        /// <summary>
        /// Minimal event level for log filtering
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private LogEventLevel minLevel;
        /// <summary>
        /// Positive number of log files to keep or <see langword="null"/> to keep logging indefinitely
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int? maxFileCount;

        /// <summary>
        /// Initializes a new instance of the <see cref="LogSettings"/> class.
        /// </summary>
        [UsedImplicitly]
        public LogSettings([CanBeNull] string location, LogEventLevel minLevel, int? maxFileCount) {
            // The pattern matches only a non-null value of zero or below, so null passes and means
            // log files are kept indefinitely. For example, 0 throws, while 1 keeps a single file.
            if (maxFileCount is <= 0) {
                throw new ArgumentOutOfRangeException(nameof(maxFileCount),
                    $"{nameof(maxFileCount)} must be either {nameof(String)}.{nameof(String.Empty)} or non-negative.");
            }

            // Location may be null or whitespace, and FullPath then yields null instead of
            // resolving a path.
            this.location = location;
            MinLevel = minLevel;
            this.maxFileCount = maxFileCount;
        }

        /// <summary>
        /// Gets relative or full path to log files.
        /// </summary>
        [CanBeNull]
        public string Location {
            get => location;
        }

        /// <summary>
        /// Gets effective absolute path to log files
        /// </summary>
        [CanBeNull]
        public string FullPath {
            // Whitespace counts as unset here, so "  " yields null rather than being resolved
            // against the current directory.
            get => string.IsNullOrWhiteSpace(Location) ? null : PathUtil.GetFullPath(Location);
        }

        /// <summary>
        /// Gets or sets minimal event level for log filtering
        /// </summary>
        public LogEventLevel MinLevel {
            get => minLevel;

            [UsedImplicitly] set => minLevel = value;
        }

        /// <summary>
        /// Gets positive number of log files to keep or <see langword="null"/> to keep logging indefinitely
        /// </summary>
        public int? MaxFileCount {
            get => maxFileCount;
        }
    }
}
