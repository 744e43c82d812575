/*
 * Plain settings classes for a server setup, each holding values behind properties with defaults
 * given in field initializers. ServerSettings groups the others and gives each part a ready
 * default, so a new instance is usable once its required Core is set. LoggingSettings is filled
 * either from one custom configuration file path or from two LogTarget objects.
 * ShellSettings.MergeWith builds a new object by filling null fields from a fallback. No state is
 * shared between instances except the static DefaultEntries array and LogTarget.Default.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.Extensions.Configuration;

using Serilog.Debugging;
using Serilog;
using Serilog.Events;
using Serilog.Formatting.Display;
using Serilog.Sinks.File;
using zalbenor;
using System.Diagnostics;

namespace Rebex.SftpServer.Setup
{
    /// <summary>
    /// Which constructor is used decides the state: the file constructor leaves both targets null,
    /// and the target constructor leaves CustomConfigurationFile null until its setter is used.
    /// </summary>
    public class LoggingSettings
    {
        public LoggingSettings(string customConfigurationFile)
        {
            // Only null is rejected; the path is stored as given, with no check that it exists or
            // is non-empty.
            this.CustomConfigurationFile = customConfigurationFile ?? throw new ArgumentNullException(nameof(customConfigurationFile));
        }

        /// <summary>
        /// Neither target is null-checked, so either may be null.
        /// </summary>
        public LoggingSettings(LogTarget primaryLog, LogTarget secondaryLog)
        {
            this.primaryLog = primaryLog;
            this.secondaryLog = secondaryLog;
        }

        public class LogTarget
        {
            /// <summary>
            /// A null maxFileCount is accepted and zero or negative values throw; for example 0 or
            /// -3 throw and 1 is accepted. Path is not checked and may be null, as Default uses.
            /// </summary>
            public LogTarget(string path, LogEventLevel minimumLevel, int? maxFileCount)
            {
                if (maxFileCount.HasValue && (maxFileCount.Value <= 0))
                    throw new ArgumentOutOfRangeException(nameof(maxFileCount), "Retain count limit must be a positive number or null");

                this.Path = path;
                this.MinimumLevel = minimumLevel;
                this.MaxFileCount = maxFileCount;
            }

            /// <summary>
            /// One shared instance with a null path, Information level and no file count.
            /// MinimumLevel has a setter, so changing it here changes it for every reader of
            /// Default.
            /// </summary>
            public static LogTarget Default { get; } = new LogTarget(default, LogEventLevel.Information, default);

            public string Path { get; }

            /// <summary>
            /// Null, empty or whitespace input gives null; for example "   " returns null without
            /// calling dswow.czsyf. Any other text is passed on with a null second argument.
            /// </summary>
            public static string ResolvePath(string path)
            {
                return string.IsNullOrWhiteSpace(path) ? default : dswow.czsyf(path, null);
            }

            /// <summary>
            /// Recomputed on every read, never cached.
            /// </summary>
            public string FullPath => ResolvePath(Path);

            /// <summary>
            /// The only settable member of LogTarget; path and file count are fixed by the
            /// constructor.
            /// </summary>
            public LogEventLevel MinimumLevel { get; set; }

            public int? MaxFileCount { get; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string customConfigurationFile;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly LoggingSettings.LogTarget primaryLog;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly LoggingSettings.LogTarget secondaryLog;
        public LoggingSettings.LogTarget PrimaryLog => this.primaryLog;
        public LoggingSettings.LogTarget SecondaryLog => this.secondaryLog;
        public string CustomConfigurationFile { get => this.customConfigurationFile; set => this.customConfigurationFile = value; }
    }
    /// <summary>
    /// Wraps a single non-null cnqdr value that cannot be replaced after construction.
    /// </summary>
    public class CoreConfiguration
    {
        public CoreConfiguration(cnqdr alp)
        {
            this.value = alp ?? throw new ArgumentNullException(nameof(alp));
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly cnqdr value;
        public cnqdr Value => this.value;
    }
    public class ServerSettings
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private vmxri general = new();

        /// <summary>
        /// Each ServerSettings copies this array with ToArray, so changing an instance's Entries
        /// leaves it untouched. Its elements can still be reassigned, which would affect instances
        /// created later.
        /// </summary>
        public static readonly string[] DefaultEntries = new[] {
            dswow.njqpz,
            dswow.wskfh
        };

        /// <summary>
        /// required forces an object initializer to set Core, but a null value is not rejected
        /// here.
        /// </summary>
        public required cnqdr Core { get => this.core; init => this.core = value; }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly cnqdr core;
        public vmxri General { get => this.general; set => this.general = value; }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Config.RuntimeConfig.IPFilter ipFilter = new();
        public Config.RuntimeConfig.IPFilter IPFilter { get => this.ipFilter; set => this.ipFilter = value; }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string[] entries = DefaultEntries.ToArray();
        public string[] Entries { get => this.entries; set => this.entries = value; }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private LoggingSettings logging = new(new(default, LogEventLevel.Warning, fvdbq.mtkrd), new(default, LogEventLevel.Information, fvdbq.mtkrd));
        public LoggingSettings Logging { get => this.logging; set => this.logging = value; }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ProtocolSettings protocol = new();
        public ProtocolSettings Protocol { get => this.protocol; set => this.protocol = value; }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EndpointBinding[] bindings = Array.Empty<EndpointBinding>();
        public EndpointBinding[] Bindings { get => this.bindings; set => this.bindings = value; }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ShellSettings shell = new()
        {
            ShellType = Terminal.ShellType.None,
            SecondaryValue = fvdbq.vmnhs,
            PrimaryValue = fvdbq.vmnhs
        };
        public ShellSettings Shell { get => this.shell; set => this.shell = value; }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ExclusionSettings exclusion = new();
        public ExclusionSettings Exclusion { get => this.exclusion; set => this.exclusion = value; }
    }
    public class ShellSettings
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool enabled;
        public bool Enabled { get => this.enabled; set => this.enabled = value; }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Terminal.ShellType? shellType;
        public Terminal.ShellType? ShellType { get => this.shellType; set => this.shellType = value; }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string primaryValue;
        public string PrimaryValue { get => this.primaryValue; set => this.primaryValue = value; }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string secondaryValue;
        public string SecondaryValue { get => this.secondaryValue; set => this.secondaryValue = value; }

        /// <summary>
        /// Each field takes this object's value unless it is null. For example, with ShellType null
        /// and PrimaryValue "x" here and a fallback of None and "y", the result is None and "x". An
        /// empty string is not null, so it is kept. Enabled is not copied and stays false. A null
        /// fallback throws only when one of this object's three fields is null.
        /// </summary>
        public ShellSettings MergeWith(ShellSettings fallback)
        {
            var result = new ShellSettings();
            result.ShellType = this.ShellType ?? fallback.ShellType;
            result.PrimaryValue = this.PrimaryValue ?? fallback.PrimaryValue;
            result.SecondaryValue = this.SecondaryValue ?? fallback.SecondaryValue;
            return result;
        }
    }
    public class EndpointBinding
    {
        /// <summary>
        /// Only the endpoint is checked for null; the three flags are stored as given and cannot
        /// change afterwards.
        /// </summary>
        public EndpointBinding(System.Net.EndPoint endpoint, bool firstFlag, bool secondFlag, bool thirdFlag)
        {
            this.endpoint = endpoint ?? throw new ArgumentNullException(nameof(endpoint));
            this.firstFlag = firstFlag;
            this.secondFlag = secondFlag;
            this.thirdFlag = thirdFlag;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly System.Net.EndPoint endpoint;
        public System.Net.EndPoint EndPoint => this.endpoint;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool firstFlag;
        public bool FirstFlag => this.firstFlag;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool secondFlag;
        public bool SecondFlag => this.secondFlag;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool thirdFlag;
        public bool ThirdFlag => this.thirdFlag;
    }
    /// <summary>
    /// Set only by initializers. Unset lists are empty arrays, strings are null, Limit is 0 and
    /// both timeouts are TimeSpan.Zero. Passing null to a list initializer is allowed, so readers
    /// cannot assume the lists are non-null.
    /// </summary>
    public class ProtocolSettings
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string[] firstList = Array.Empty<string>();
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string[] secondList = Array.Empty<string>();
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string[] thirdList = Array.Empty<string>();
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string[] fourthList = Array.Empty<string>();
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string primaryText;
        public string PrimaryText { get => this.primaryText; init => this.primaryText = value; }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string secondaryText;
        public string SecondaryText { get => this.secondaryText; init => this.secondaryText = value; }
        public string[] FirstList { get => this.firstList; init => this.firstList = value; }
        public string[] SecondList { get => this.secondList; init => this.secondList = value; }
        public string[] ThirdList { get => this.thirdList; init => this.thirdList = value; }
        public string[] FourthList { get => this.fourthList; init => this.fourthList = value; }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string note;
        public string Note { get => this.note; init => this.note = value; }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly long limit;
        public long Limit { get => this.limit; init => this.limit = value; }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TimeSpan firstTimeout;
        public TimeSpan FirstTimeout { get => this.firstTimeout; init => this.firstTimeout = value; }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TimeSpan secondTimeout;
        public TimeSpan SecondTimeout { get => this.secondTimeout; init => this.secondTimeout = value; }
    }
    public class ListenerSettings
    {
        /// <summary>
        /// Starts as an empty array rather than null. The setter replaces the whole array.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Net.IPEndPoint[] endPoints = Array.Empty<System.Net.IPEndPoint>();
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool enabled;
        public bool Enabled { get => this.enabled; set => this.enabled = value; }
        public System.Net.IPEndPoint[] EndPoints { get => this.endPoints; set => this.endPoints = value; }
    }
    public class ExclusionSettings
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool enabled;
        public bool Enabled { get => this.enabled; set => this.enabled = value; }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ncoqb mode = fvdbq.bjxtw;
        public ncoqb Mode { get => this.mode; set => this.mode = value; }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Text.RegularExpressions.Regex pattern;
        public System.Text.RegularExpressions.Regex Pattern { get => this.pattern; set => this.pattern = value; }
    }
}
