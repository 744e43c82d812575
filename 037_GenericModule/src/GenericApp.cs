/*
 * Wraps one external server process whose behaviour comes entirely from module settings: it
 * resolves the executable, builds its command line and environment, launches it and reads its
 * console through redirected streams, a UDP log listener or an RCON-style client. Each output line
 * goes through regex handlers built in SetupHandlers, which move the application State, track
 * users, chat, metrics and server info, and fire the scheduleable events. Update and pre-start
 * stages run through PerformUpdateStage, and Update runs them on a background task guarded by a
 * semaphore. Stopping goes through StopApplication and a per-process stop supervisor that tries
 * the configured exit method, then kills the tree, and HandleApplicationExit decides whether the
 * exit was a crash and whether to restart or sleep. An optional sleep server puts an idle server
 * to sleep and wakes it on demand, driven by Tick and the StateChanged handler.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO.Compression;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Net.NetworkInformation;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ModuleShared;
using RCONPlugin;
using steamcmdplugin;
using System.Runtime.Versioning;

namespace GenericModule
{
    using Utilities = ModuleShared.Utilities;

    public sealed partial class GenericApp : AppServerBase, IApplicationWrapper, IHasReadableConsole, IHasWriteableConsole, IHasSimpleUserList, IUpdateInterval, IReportMetrics, IDisposable, IQuiescable, PluginFeatures.IDiagnosticsProvider, IStoreConfigProvider, ISteamWorkshopProvider, IProvidesApplicationEndpoint
    {
        /// <summary>
        /// Shared library that SetupProcess prepends to LD_PRELOAD when UseLinuxIOREDIR is set and
        /// the host is not a Docker or Podman container; any LD_PRELOAD value already present is
        /// kept after it, separated by a colon.
        /// </summary>
        private const string ioredirPath = "/opt/caldanix/amp/ioredir.so";
        private const string LD_PRELOAD = "LD_PRELOAD";
        /// <summary>
        /// Owning module; it supplies every setting, the logger, the message pusher, the task
        /// manager and the backing store of user settings used throughout this class.
        /// </summary>
        private readonly ModuleMain module;
        /// <summary>
        /// Built in SetupHandlers and applied by PreprocessOutput to every raw line before
        /// ProcessOutput runs, so handlers only see the text after FilterMatchReplacement has been
        /// applied.
        /// </summary>
        private Regex? FilterMatch;
        /// <summary>
        /// Task shown while the application starts or stops; GenericApp_StateChanged,
        /// ApplicationReady, HandleApplicationExit and the stop paths end it and set it back to
        /// null so the next start can create a fresh one.
        /// </summary>
        private RunningTask? CurrentTask;
        /// <summary>
        /// Set when a start has to install first; the background part of Update awaits Start after
        /// a successful run and then clears the flag, so the start resumes once the install
        /// finishes.
        /// </summary>
        private bool StartAfterUpdate;
        /// <summary>
        /// Constructed only when SupportsUniversalSleep is set; the handlers that use it are
        /// subscribed only in that case, Sleep throws NotSupportedException without it, and Tick
        /// checks the same setting before touching it.
        /// </summary>
        private readonly UniversalSleep SleepServer = null!;
        /// <summary>
        /// Set on wake-up so the next SleepReady event does not put a freshly woken server straight
        /// back to sleep; SleepServer_SleepReady clears it after one event.
        /// </summary>
        private bool SuppressSleepOnStart;
        /// <summary>
        /// Counts unexpected exits; HandleApplicationExit compares it with AutoRetryCount, and
        /// ApplicationReady, a clean exit, a terminal failure or a Start from Failed reset it to
        /// zero.
        /// </summary>
        private int StartAttempts;
        /// <summary>
        /// While true, stdout, stderr and UDP log lines are dropped before HandleOutput; RCON data
        /// still reaches HandleOutput. DoAppStartup clears it at every launch.
        /// </summary>
        private bool IgnoreSTDOUT;
        /// <summary>
        /// Child process chosen by SetupChildProcessMonitor; HandleApplicationExit waits for it to
        /// exit as well before treating the application as stopped, then resets it.
        /// </summary>
        private Process? ToMonitor;
        private Regex? MetricsRegex;
        private Regex? ServerInfoRegex;
        private Regex? HideFromConsoleRegex;
        private Regex? ConsoleFormatRegex;
        /// <summary>
        /// Set only by the StartApplication update stage so CheckApplicationInstalled skips its
        /// "never updated" shortcut once; CheckApplicationInstalled clears it as soon as it gets
        /// past that shortcut.
        /// </summary>
        private bool IgnoreUpdateStageInstallCheck;
        /// <summary>
        /// State saved when an auth URL prompt arrives, restored by ServerAuthAck once the
        /// acknowledgement line is seen.
        /// </summary>
        private ApplicationState PreviousAuthURLPromptState;
        private UDPlogger? UDPlog;
        /// <summary>
        /// Process that stopSupervisor belongs to; both fields are read and written only under
        /// stopLock in StopSupervisorFor.
        /// </summary>
        private Process? stopTarget;
        /// <summary>
        /// Supervisor reused for every stop request on the same process, so a second request sees
        /// IsStopping and does not send a second quit.
        /// </summary>
        private ApplicationStopSupervisor? stopSupervisor;
        private readonly IRconClient? RCONClient;
        /// <summary>
        /// Cancels the delay and polling in SetupRCON; HandleApplicationExit cancels it and swaps
        /// in a new source, and each launch with an RCON client replaces it again.
        /// </summary>
        private CancellationTokenSource? CurrentStartupCancel;
        /// <summary>
        /// Non-null only while RunUpdateExecutable runs a foreground tool; DownloadProgress writes
        /// percentage and ETA into it and ignores progress lines when it is null.
        /// </summary>
        private RunningTask? progressTask;
        /// <summary>
        /// Number of Tick calls spent Ready with no users; sleep triggers once it reaches
        /// SleepDelayMinutes. On wake it starts at SleepDelayMinutes minus DozeDelay, e.g. 30 - 10
        /// = 20, so only 10 more empty ticks are needed.
        /// </summary>
        private int SleepEmptyMinutes;
        /// <summary>
        /// True from a wake-up until the State reaches Ready; while it is set and the application
        /// is starting, Tick leaves SleepEmptyMinutes at its head-start value instead of zeroing
        /// it.
        /// </summary>
        private bool WakeStarting;

        /// <summary>
        /// Explicit interface members expose store settings straight from the app configuration.
        /// </summary>
        SupportedStores IStoreConfigProvider.StoresSupported => module.Settings.App.StoresSupported;

        /// <summary>
        /// Returns a new dictionary on every read, so callers can change the result without
        /// touching the settings.
        /// </summary>
        Dictionary<string, string> IStoreConfigProvider.StoreSpecificSettings => ResolveStoreSpecificSettings();

        string? IStoreConfigProvider.ActiveModLoaderName => null;

        private Dictionary<string, string> ResolveStoreSpecificSettings()
            => new(module.Settings.App.StoreSpecificSettings);

        string IStoreConfigProvider.GetStoreDownloadLocation(string storeId) => ResolveStoreDownloadLocation(storeId);

        /// <summary>
        /// Accepts a store id with or without a trailing "Store" (any case): "SteamWorkshopStore"
        /// and "SteamWorkshop" both look up "SteamWorkshop". Returns the OS-templated directory, or
        /// an empty string when no non-blank entry exists.
        /// </summary>
        private string ResolveStoreDownloadLocation(string storeId)
        {
            string shortName;
            if (!storeId.EndsWith("Store", StringComparison.OrdinalIgnoreCase))
            {
                shortName = storeId;
            }
            else
            {
                string storeName = storeId;
                // Drops the last five characters, which the EndsWith check above proved are
                // "Store".
                shortName = storeName.Substring(0, storeName.Length - 5);
            }
            // The Count check skips the lookup on an empty map; TryGetValue alone would give the
            // same empty-string result.
            var streams = module.Settings.App.StoreDownloadLocations;
            if (streams.Count > 0 && streams.TryGetValue(shortName, out var dir) && !string.IsNullOrWhiteSpace(dir))
            {
                return module.Settings.App.GetTemplatedValue(dir, module.platform.OS) ?? string.Empty;
            }
            return string.Empty;
        }

        /// <summary>
        /// Picks the first SteamCMD source whose data is not one of the listed values and whose
        /// condition setting is blank or holds exactly the condition value (ordinal compare) in the
        /// backing store.
        /// </summary>
        uint ISteamWorkshopProvider.SteamAppId
        {
            get
            {
                var source = module.Settings.App.UpdateSources.Find(src => src.UpdateSource == GenericModuleConfig.UpdateSteps.SteamCMD && src.UpdateSourceData is not ("1004" or "1005" or "1006" or "1007") && (string.IsNullOrWhiteSpace(src.UpdateSourceConditionSetting) || (module.Backing.TryGetValue(src.UpdateSourceConditionSetting, out var value) && string.Equals(value, src.UpdateSourceConditionValue, StringComparison.Ordinal))));
                // The id is parsed from UpdateSourceArgs, not UpdateSourceData; a missing source
                // or text that is not an unsigned integer yields 0.
                return source == null || !uint.TryParse(source.UpdateSourceArgs, out uint appId) ? 0U : appId;
            }
        }

        SettingStore? ISteamWorkshopProvider.SteamPluginSettings => module.Steam?.PluginSettings;

        IPluginMessagePusher ISteamWorkshopProvider.Messages => module.Messages;

        /// <summary>
        /// Keyed by metric group name with underscores turned into spaces; MetricsData creates and
        /// updates the entries.
        /// </summary>
        public IDictionary<string, MetricInfo> Metrics { get; private set; } = new Dictionary<string, MetricInfo>();
        /// <summary>
        /// Links and flattens the configured port tree on every read, so each access reflects the
        /// current port settings.
        /// </summary>
        private IEnumerable<PortRequirement> AllPorts
        {
            get
            {
                PortRequirement.LinkAll(module.Settings.App.Ports);
                return PortRequirement.Flatten(module.Settings.App.Ports);
            }
        }
        /// <summary>
        /// Returns 0 when no port has the given Ref, which callers treat as "no port configured".
        /// </summary>
        private int GetAppPortFromIndex(string reference)
        {
            return AllPorts.FirstOrDefault(p => p.Ref == reference)?.Port ?? 0;
        }

        /// <summary>
        /// "host:port" for the primary application port, or an empty string when that port ref
        /// resolves to 0 or less.
        /// </summary>
        public string PrimaryEndpoint
        {
            get
            {
                var port = GetAppPortFromIndex(module.Settings.App.PrimaryApplicationPortRef);
                if (port <= 0) return "";
                return $"{module.Settings.App.ApplicationIPBinding.ToUriHost()}:{port}";
            }
        }

        /// <summary>
        /// Fills EndpointURIFormat from a variable map; empty when either the endpoint or the
        /// format is missing.
        /// </summary>
        public string PrimaryEndpointUri
        {
            get
            {
                string endpoint = PrimaryEndpoint;
                string format = module.Settings.Meta.EndpointURIFormat;
                if (string.IsNullOrEmpty(endpoint) || string.IsNullOrWhiteSpace(format)) return "";
                var ip = module.Settings.App.ApplicationIPBinding;
                var port = GetAppPortFromIndex(module.Settings.App.PrimaryApplicationPortRef);
                // Variables available to the format: "0" is the full host:port, "ip" the raw
                // binding and "port" the primary port number.
                var vars = new System.Collections.Generic.Dictionary<string, string>
                {
                    ["0"] = endpoint,
                    ["ip"] = ip,
                    ["port"] = port.ToString()
                };
                // Each port with a Ref also becomes a variable under the name RefNode builds from
                // the "GenericModule.App.Ports" prefix, so a format can name any configured port.
                foreach (var p in AllPorts)
                    if (!string.IsNullOrEmpty(p.Ref)) vars[PortRequirement.RefNode("GenericModule.App.Ports", p.Ref)] = p.Port.ToString();
                return ModuleShared.Extensions.FormatFrom(format, vars);
            }
        }

        /// <summary>
        /// Port used by SetupRCON, resolved from AdminPortRef on each access; 0 when that ref is
        /// not configured.
        /// </summary>
        private int RCONPort => GetAppPortFromIndex(module.Settings.App.AdminPortRef);
        /// <summary>
        /// Accumulates named ServerInfoRegex groups across lines, so a value stays until a later
        /// match overwrites it; HandleApplicationExit clears it.
        /// </summary>
        private readonly Dictionary<string, string> GatheredServerInfo = [];
        /// <summary>
        /// MinValue means "never stopped", which makes Start skip the restart delay.
        /// </summary>
        private DateTime LastStopTime = DateTime.MinValue;

        /// <summary>
        /// Group names cached when the regexes are built, so per-line handlers avoid calling
        /// GetGroupNames each time.
        /// </summary>
        private string[] _consoleFormatGroupNames = [];
        private string[] _metricsGroupNames = [];
        /// <summary>
        /// Maps each command trigger pattern string to its compiled Regex so CommandTrigger can
        /// tell which trigger matched.
        /// </summary>
        private Dictionary<string, Regex> _commandTriggerRegexCache = [];

        private string LastAuthPromptURL = string.Empty;
        /// <summary>
        /// Player id to IP address, filled from pre-connect and connect lines; entries older than
        /// five minutes are pruned on each update.
        /// </summary>
        private readonly ConcurrentDictionary<string, UserLookupEntry> _userLookup = new();
        /// <summary>
        /// Guards stopTarget and stopSupervisor, because stop requests can arrive from scheduled
        /// tasks and from the exit handler at once.
        /// </summary>
        private readonly object stopLock = new();
        /// <summary>
        /// Scratch sets reused by ProcessSteamQueryPlayerInfo to diff queried names against tracked
        /// users; both compare names ordinally.
        /// </summary>
        private readonly HashSet<string> _currentPlayerNames = new(StringComparer.Ordinal);
        private readonly HashSet<string> _knownPlayerNames = new(StringComparer.Ordinal);

        /// <summary>
        /// Upper bound SendExitStringWhenRconReady waits for RCON before giving up on sending the
        /// exit string.
        /// </summary>
        private static readonly TimeSpan DeferredQuitLimit = TimeSpan.FromSeconds(60);

        /// <summary>
        /// Allows one update run at a time; Update takes it with Wait(0) so a second call fails at
        /// once instead of blocking.
        /// </summary>
        private readonly SemaphoreSlim UpdateBusySemaphore = new(1, 1);
        /// <summary>
        /// Patterns added for every directory by SetupSmartBackupExclusionsAsync in addition to the
        /// files found there.
        /// </summary>
        private readonly string[] defaultExclusions =
            [
            "*.lck",
            "*.tmp",
            "*.log",
            "*.log.gz",
            "temp",
            "logs"
        ];

        /// <summary>
        /// Filled from the download progress match by MapTo; any of the values may be missing, so
        /// each is nullable.
        /// </summary>
        private sealed class DownloadProgressDto
        {
            public double? DownloadProgress { get; set; }
            public string? DownloadProgressUnits { get; set; }
            public double? DownloadTotal { get; set; }
            public string? DownloadTotalUnits { get; set; }
            public double? ProgressPercent { get; set; }
        }
        /// <summary>
        /// Pending connection record: Preconnect sets the timestamp and IPLookup fills in the IP
        /// later.
        /// </summary>
        private sealed class UserLookupEntry
        {
            public string IP { get; set; } = null!;
            public DateTime Timestamp { get; set; }
        }
        /// <summary>
        /// Just the fields of a release API response that GetLatestGithubReleaseUrl reads.
        /// </summary>
        private sealed class GithubRelease
        {
            [JsonProperty("tag_name")]
            public string? TagName { get; set; }

            [JsonProperty("assets")]
            public List<GithubAsset>? Assets { get; set; }
        }
        private sealed class GithubAsset
        {
            [JsonProperty("browser_download_url")]
            public string? BrowserDownloadURL { get; set; }
        }
        /// <summary>
        /// Passes null to the base constructor, then builds the message handlers, the sleep server
        /// and the RCON client from settings; the RCON client is only assigned here, since the
        /// field is readonly.
        /// </summary>
        public GenericApp(ModuleMain module) : base(null)
        {
            this.module = module;
            Users = [];

            SetupHandlers();

            // GithubClient is static, so these headers are added to the one client shared by every
            // instance.
            GithubClient.DefaultRequestHeaders.Add("Accept", "application/json");
            GithubClient.DefaultRequestHeaders.Add("User-Agent", "CaldaNix/AMP_DLM");

            // Sleep server wiring is done only when the app supports sleep; the query and UDP
            // ports come from their port refs, and the reply file name carries the query port.
            if (module.Settings.App.SupportsUniversalSleep)
            {
                var steamPort = GetAppPortFromIndex(module.Settings.App.UniversalSleepSteamQueryPortRef);
                var appPort = GetAppPortFromIndex(module.Settings.App.UniversalSleepApplicationUDPPortRef);
                SleepServer = new(IPAddress.Parse(module.Settings.App.ApplicationIPBinding),
                    steamPort,
                    appPort,
                    module.Settings.App.WakeupMode,
                    module.log,
                    Path.Combine(module.Info.InstanceDirectory, $"SleepReply_{steamPort}.bin"));

                SleepServer.Wakeup += SleepServer_Wakeup;
                SleepServer.SleepReady += SleepServer_SleepReady;
                // StateChanged is subscribed only here, so its sleep handling never runs when
                // sleep is unsupported.
                StateChanged += GenericApp_StateChanged;
            }

            // Admin methods not listed here (STDIO and the others) leave RCONClient null, and
            // SendLine then uses the process's standard input or refuses.
            switch (module.Settings.App.AdminMethod)
            {
                case GenericModuleConfig.AdminMethods.QuakeRCON:
                    RCONClient = new QuakeRconClient(module.log);
                    break;
                case GenericModuleConfig.AdminMethods.GoldSrcRCON:
                    RCONClient = new GoldSrcRconClient(module.log);
                    break;
                case GenericModuleConfig.AdminMethods.SourceRCON:
                    RCONClient = new SourceRconClient(module.log);
                    break;
                case GenericModuleConfig.AdminMethods.TelnetRCON:
                    // Line ending for telnet: Windows sends CRLF, Linux LF, and any other value
                    // uses the host's Environment.NewLine.
                    RCONClient = new TelnetClient(module.log)
                    {
                        LoginFormat = module.Settings.App.TelnetLoginFormat,
                        LineEnding = (module.Settings.App.TelnetNewLineType) switch
                        {
                            GenericModuleConfig.TelnetNewLineType.Windows => "\r\n",
                            GenericModuleConfig.TelnetNewLineType.Linux => "\n",
                            _ => Environment.NewLine,
                        }
                    };
                    break;
                case GenericModuleConfig.AdminMethods.BattlEyeRCON:
                    RCONClient = new BattlEyeClient(module.log);
                    break;
                case GenericModuleConfig.AdminMethods.WebRCON:
                    RCONClient = new WebRconClient(module.log);
                    break;
                case GenericModuleConfig.AdminMethods.TailLogFile:
                    // Log tailing uses the OS-templated TailLogFilePath as its source instead of a
                    // network connection.
                    RCONClient = new LogTailClient(module.Settings.App.GetTemplatedValue(module.Settings.App.TailLogFilePath, module.platform.OS)!);
                    break;
            }

            // Every RCON reply, and every tailed log line, flows into the same HandleOutput
            // pipeline as console output.
            if (RCONClient != null)
                RCONClient.RConDataReceived += RCONClient_RConDataReceived;
        }

        /// <summary>
        /// Rebuilds all handlers from the current settings; it clears the table and trigger cache
        /// first, so calling it again replaces the previous handlers instead of duplicating them.
        /// </summary>
        internal void SetupHandlers()
        {
            MessageHandlers.Clear();
            _commandTriggerRegexCache.Clear();

            // The ready regex is registered only in RegexMatch mode; other modes reach Ready
            // through ServerInfo, RCON connection or immediately at launch.
            if (module.Settings.App.ApplicationReadyMode == GenericModuleConfig.ReadyIndicator.RegexMatch)
                MessageHandlers.Add(new(module.Settings.App.GetTemplatedValue(module.Settings.Console.AppReadyRegex, module.platform.OS)!, RegexOptions.Compiled), ApplicationReady);

            if (IsUsableRegex(module.Settings.Console.UserJoinRegex))
                MessageHandlers.Add(new(module.Settings.App.GetTemplatedValue(module.Settings.Console.UserJoinRegex, module.platform.OS)!, RegexOptions.Compiled), UserJoin);

            if (IsUsableRegex(module.Settings.Console.UserLeaveRegex))
                MessageHandlers.Add(new(module.Settings.App.GetTemplatedValue(module.Settings.Console.UserLeaveRegex, module.platform.OS)!, RegexOptions.Compiled), UserLeave);

            if (IsUsableRegex(module.Settings.Console.UserChatRegex))
                MessageHandlers.Add(new(module.Settings.App.GetTemplatedValue(module.Settings.Console.UserChatRegex, module.platform.OS)!, RegexOptions.Compiled), UserChat);

            if (IsUsableRegex(module.Settings.Console.ThrowawayMessageRegex))
                MessageHandlers.Add(new(module.Settings.App.GetTemplatedValue(module.Settings.Console.ThrowawayMessageRegex, module.platform.OS)!, RegexOptions.Compiled), DoNothing);

            // FilterMatch is not a handler; PreprocessOutput applies it to each line before any
            // handler runs.
            if (IsUsableRegex(module.Settings.Console.FilterMatchRegex))
                FilterMatch = new(module.Settings.App.GetTemplatedValue(module.Settings.Console.FilterMatchRegex, module.platform.OS)!, RegexOptions.Compiled);

            if (IsUsableRegex(module.Settings.Console.UpdateAvailableRegex))
                MessageHandlers.Add(new(module.Settings.App.GetTemplatedValue(module.Settings.Console.UpdateAvailableRegex, module.platform.OS)!, RegexOptions.Compiled), UpdateAvailable);

            // The metrics regex is both stored (MetricsData checks it and nulls it on error) and
            // registered as a handler.
            if (IsUsableRegex(module.Settings.Console.MetricsRegex))
            {
                MetricsRegex = new(module.Settings.App.GetTemplatedValue(module.Settings.Console.MetricsRegex, module.platform.OS)!, RegexOptions.Compiled);
                _metricsGroupNames = MetricsRegex.GetGroupNames();
                MessageHandlers.Add(MetricsRegex, MetricsData);
            }

            if (IsUsableRegex(module.Settings.Console.ServerInfoRegex))
            {
                ServerInfoRegex = new(module.Settings.App.GetTemplatedValue(module.Settings.Console.ServerInfoRegex, module.platform.OS)!, RegexOptions.Compiled);
                MessageHandlers.Add(ServerInfoRegex, ServerInfo);
            }

            // Console formatting is not a handler: HandleOutput applies it only to lines the
            // handlers left for display.
            if (IsUsableRegex(module.Settings.Console.ConsoleFormatRegex))
            {
                ConsoleFormatRegex = new(module.Settings.App.GetTemplatedValue(module.Settings.Console.ConsoleFormatRegex, module.platform.OS)!, RegexOptions.Compiled);
                _consoleFormatGroupNames = ConsoleFormatRegex.GetGroupNames();
            }

            if (IsUsableRegex(module.Settings.Console.PreConnectRegex))
                MessageHandlers.Add(new(module.Settings.App.GetTemplatedValue(module.Settings.Console.PreConnectRegex, module.platform.OS)!, RegexOptions.Compiled), Preconnect);

            if (IsUsableRegex(module.Settings.Console.ConnectIPRegex))
                MessageHandlers.Add(new(module.Settings.App.GetTemplatedValue(module.Settings.Console.ConnectIPRegex, module.platform.OS)!, RegexOptions.Compiled), IPLookup);

            // Also not a handler; HandleOutput strips its matches from displayed lines after the
            // handlers have seen the full text.
            if (IsUsableRegex(module.Settings.Console.HideFromConsoleRegex))
                HideFromConsoleRegex = new(module.Settings.App.GetTemplatedValue(module.Settings.Console.HideFromConsoleRegex, module.platform.OS)!, RegexOptions.Compiled);

            if (IsUsableRegex(module.Settings.Console.ServerAuthURLPromptRegex))
                MessageHandlers.Add(new(module.Settings.App.GetTemplatedValue(module.Settings.Console.ServerAuthURLPromptRegex, module.platform.OS)!, RegexOptions.Compiled), ServerAuthURLPrompt);

            if (IsUsableRegex(module.Settings.Console.ServerAuthAckRegex))
                MessageHandlers.Add(new(module.Settings.App.GetTemplatedValue(module.Settings.Console.ServerAuthAckRegex, module.platform.OS)!, RegexOptions.Compiled), ServerAuthAck);

            if (IsUsableRegex(module.Settings.Console.DownloadProgressRegex))
                MessageHandlers.Add(new(module.Settings.App.GetTemplatedValue(module.Settings.Console.DownloadProgressRegex, module.platform.OS)!, RegexOptions.Compiled), DownloadProgress);

            // Trigger keys are raw regex patterns and are not templated, unlike the console
            // patterns above; their values are the commands to send.
            if (module.Settings.App.CommandTriggers.Count > 0)
            {
                foreach (string regex in module.Settings.App.CommandTriggers.Keys)
                {
                    // Each trigger is compiled once and cached by its pattern text, the same key
                    // CommandTrigger uses to look it up.
                    Regex compiled = new(regex, RegexOptions.Compiled);
                    _commandTriggerRegexCache[regex] = compiled;
                    MessageHandlers.Add(compiled, CommandTrigger);
                }
            }
        }

        /// <summary>
        /// Turns a progress line into task progress for the tool RunUpdateExecutable is running.
        /// Always returns false.
        /// </summary>
        private bool DownloadProgress(Match match)
        {
            // Without a foreground tool task there is nothing to update, so progress lines are
            // ignored.
            if (progressTask == null) return false;

            var dto = match.MapTo<DownloadProgressDto>();

            // Derives a missing percentage from amount and total: 25 of 200 gives 25 / 200 * 100 =
            // 12.5.
            if (dto.DownloadProgress.HasValue && dto.DownloadTotal.HasValue && !dto.ProgressPercent.HasValue)
            {
                dto.ProgressPercent = dto.DownloadProgress.Value / dto.DownloadTotal.Value * 100;
            }

            // Lines that yield neither a percentage nor amount and total leave the task untouched.
            if (!dto.ProgressPercent.HasValue) return false;

            var now = DateTime.UtcNow;
            var elapsed = now - progressTask.StartTime;
            // ETA is elapsed / fraction - elapsed: 60 s elapsed at 25 % gives 60 / 0.25 - 60 = 180
            // s remaining.
            var etaRemaining = (TimeSpan.FromTicks((long)(elapsed.Ticks / (dto.ProgressPercent!.Value / 100)))) - elapsed;

            progressTask.IsIndeterminate = false;
            // Rounds half to even, so 12.5 becomes 12 and 13.5 becomes 14.
            progressTask.ProgressPercent = (int)Math.Round(dto.ProgressPercent!.Value, MidpointRounding.ToEven);
            progressTask.Speed = $"{dto.ProgressPercent!.Value}% Complete - ETA {etaRemaining}";
            return false;
        }

        /// <summary>
        /// Sends the command configured for a matched trigger line. Always returns false.
        /// </summary>
        private bool CommandTrigger(Match match)
        {
            // Re-tests every cached trigger against the whole matched text and takes the first in
            // dictionary order that matches, since the Match does not say which regex produced it.
            var cmd = module.Settings.App.CommandTriggers.FirstOrDefault(kvp =>
                _commandTriggerRegexCache.TryGetValue(kvp.Key, out var cachedRegex) &&
                cachedRegex.IsMatch(match.Value)
            );
            // FirstOrDefault on a dictionary returns a default pair with a null Value when nothing
            // matches, so nothing is sent then.
            if (cmd.Value != null)
            {
                // Support templating the command string
                var toSend = module.Settings.App.GetTemplatedValue(cmd.Value, module.platform.OS, module.Info)!;

                // Each {{group}} placeholder, numbered groups included, becomes that group's text
                // with control characters removed: with group "name" matching "Bob", "kick
                // {{name}}" becomes "kick Bob".
                foreach (var key in match.Groups.Keys)
                    toSend = toSend.Replace("{{" + key + "}}", RemoveControlCharacters(match.Groups[key].Value));

                // Goes through WriteLine, so the command uses the same STDIO or RCON route as any
                // other console command.
                WriteLine(toSend);
            }

            return false;
        }

        /// <summary>
        /// Keeps every character for which char.IsControl is false, which drops CR, LF, tab and the
        /// other control characters.
        /// </summary>
        private static string RemoveControlCharacters(string value)
            => new(value.Where(c => !char.IsControl(c)).ToArray());

        /// <summary>
        /// Leaves the auth prompt state when the server acknowledges authentication; lines seen in
        /// any other state are ignored.
        /// </summary>
        private bool ServerAuthAck(Match match)
        {
            if (this.State != ApplicationState.ServerAuthURLPrompt)
            {
                // What was that?
                return false;
            }

            module.Messages.Push("ServerAuthUpdateAckReceived", 5);

            // Returns to the state saved when the prompt arrived and clears the stored URL, so
            // NotifyServerInfoChanged stops re-pushing it.
            State = PreviousAuthURLPromptState;
            LastAuthPromptURL = null!;

            return false;
        }

        /// <summary>
        /// Publishes the "url" group to listeners and switches to ServerAuthURLPrompt, saving the
        /// current state for ServerAuthAck to restore.
        /// </summary>
        private bool ServerAuthURLPrompt(Match match)
        {
            string authUrl = match.Groups["url"].Value;
            module.Messages.Push("ServerAuthURLPrompt", new { Url = authUrl }, 5);

            // The state is saved before it changes; a second prompt arriving while already
            // prompting would save ServerAuthURLPrompt itself.
            PreviousAuthURLPromptState = State;
            LastAuthPromptURL = authUrl;
            State = ApplicationState.ServerAuthURLPrompt;
            return false;
        }

        /// <summary>
        /// Merges the named groups of a server info line into GatheredServerInfo and publishes the
        /// whole set; it can also mark the app Ready.
        /// </summary>
        [MessageHandler(RegexOptions = RegexOptions.Compiled, Required=true)]
        private bool ServerInfo(Match match)
        {
            // A null regex means an earlier failure disabled server info; the early return stops
            // this handler from using it again.
            if (ServerInfoRegex == null || ServerInfoRegex.GetGroupNames().Length == 0)
                return false;

            try
            {
                // Skips the numbered groups, so only named groups are published.
                foreach (var key in ServerInfoRegex.GetGroupNames()
                    .Where(name => !int.TryParse(name, out _)))
                {
                    // Group "max_players" becomes key "max players"; a group that did not take
                    // part in the match stores an empty string.
                    GatheredServerInfo[key.Replace('_', ' ')] = match.Groups[key].Value;
                }

                // The event text joins every gathered pair, e.g. "map: dust, max players: 16", not
                // just the values from this line.
                ServerInfoPublished?.Invoke(this, new(String.Join(", ", GatheredServerInfo.Select(kvp => kvp.Key + ": " + kvp.Value))));
                NotifyServerInfoChanged();
            }
            catch (Exception ex)
            {
                module.log.Error("Exception handling server info. This is likely due to the regex not matching the output correctly. Please check your regex and the output of the application.");
                module.log.WriteException(ex);
                // Any failure disables server info parsing for the rest of this instance's life.
                ServerInfoRegex = null;
            }

            // In ServerInfo ready mode the first server info line moves the application to Ready
            // through the normal ApplicationReady checks.
            if (module.Settings.App.ApplicationReadyMode == GenericModuleConfig.ReadyIndicator.ServerInfo && State != ApplicationState.Ready)
                return ApplicationReady(match); // invoke ApplicationReady

            return false;
        }
        /// <summary>
        /// Records the address of a connecting player against the entry Preconnect created.
        /// </summary>
        private bool IPLookup(Match match)
        {
            string ip = match.Groups["ip"].Value;
            string id = match.Groups["id"].Value; // requires Precoonect to also match

            // With an "id" group the matching entry is updated; if Preconnect never saw that id
            // the IP is dropped.
            if (!string.IsNullOrWhiteSpace(id))
            {
                if (_userLookup.TryGetValue(id, out var entry))
                    entry.IP = ip;
            }
            else
            {
                // Assign IP to the most recent timestamped entry.
                var mostRecent = _userLookup
                    .OrderByDescending(e => e.Value.Timestamp)
                    .FirstOrDefault();

                // Without an id the newest pending entry gets the IP, so this relies on connect
                // lines arriving right after their pre-connect line.
                if (mostRecent.Value != null)
                    mostRecent.Value.IP = ip;
            }

            // Pruning runs on every connect and pre-connect line, so nothing stays in the map much
            // longer than five minutes once new lines arrive.
            RemoveOldIPLookups();
            return false;
        }
        /// <summary>
        /// Creates a timestamped entry for a connecting player id, with the IP left empty for
        /// IPLookup to fill in.
        /// </summary>
        private bool Preconnect(Match match)
        {
            string id = match.Groups["id"].Value;

            var entry = new UserLookupEntry
            {
                IP = null!,
                Timestamp = DateTime.UtcNow
            };

            // A repeated id replaces the old entry, resetting its timestamp and clearing any IP
            // already stored.
            _userLookup[id] = entry;

            RemoveOldIPLookups();
            return false;
        }
        /// <summary>
        /// Removes entries older than five minutes, so UserJoin can only use addresses recorded
        /// within that time.
        /// </summary>
        private void RemoveOldIPLookups()
        {
            var expiryThreshold = DateTime.UtcNow.AddMinutes(-5);

            // ConcurrentDictionary allows removing entries while it is being enumerated, so no
            // copy is taken first.
            foreach (var expired in _userLookup
                .Where(entry => entry.Value.Timestamp < expiryThreshold))
            {
                _userLookup.TryRemove(expired.Key, out _);
            }
        }

        /// <summary>
        /// Sleeps right after start when SleepOnStart is on, unless this start came from a wake-up.
        /// </summary>
        private void SleepServer_SleepReady(object? sender, EventArgs e)
        {
            if (module.Settings.Limits.SleepOnStart && !SuppressSleepOnStart)
            {
                module.log.Info("Sleep on start is enabled, sleeping now...");
                Sleep();
            }
            // The suppression covers exactly one SleepReady event, then is cleared.
            SuppressSleepOnStart = false;
        }
        /// <summary>
        /// Starts the application when the sleep server reports a wake reason.
        /// </summary>
        private void SleepServer_Wakeup(object? sender, WakeupReasonEventArgs e)
        {
            // When the sleep server cannot be stopped the wake is ignored, except for manual
            // wakes, which proceed anyway.
            if (!SleepServer.Stop() && e.WakeReason != GenericModuleConfig.SleepWakeupModes.ManualWake)
                return;

            module.log.Info($"Server woken up due to {e.WakeReason}");
            // Forces Stopped so Start passes its state check instead of re-entering the sleep
            // branch.
            State = ApplicationState.Stopped;
            // Gives the counter a head start: with SleepDelayMinutes 30 and DozeDelay 10 it begins
            // at 20, so an idle woken server sleeps again after 10 empty ticks.
            SleepEmptyMinutes = module.Settings.Limits.SleepDelayMinutes - module.Settings.Limits.DozeDelay;
            WakeStarting = true;
            SuppressSleepOnStart = true;
            // The returned task is not awaited; start failures show up through State.
            Start();
        }

        /// <summary>
        /// Only subscribed when sleep is supported; keeps the sleep server in step with State
        /// changes.
        /// </summary>
        private void GenericApp_StateChanged(object? sender, ApplicationStateChangeEventArgs e)
        {
            // Leaving Sleeping for any state releases whatever the sleep server holds.
            if (e.PreviousState == ApplicationState.Sleeping)
                SleepServer.Stop();

            // On Ready the start task ends and the start time is logged, e.g. a StartTime 42.7 s
            // ago logs 42 seconds, since the cast truncates.
            if (e.NextState == ApplicationState.Ready)
            {
                CurrentTask?.End(TaskState.Completed);
                CurrentTask = null;
                var seconds = (int)(DateTime.UtcNow.Subtract(StartTime)).TotalSeconds;
                module.log.Info($"Application started in {seconds} seconds.");
                WakeStarting = false;
                if (module.Settings.App.SupportsUniversalSleep)
                {
                    SleepServer.CapturedThisRun = false;
                    // CapturedThisRun is reset first, so Tick knows capture for this run is still
                    // pending until ServerStarted sets it.
                    Task.Run(SleepServer.ServerStarted);
                }
            }
        }

        /// <summary>
        /// Handler for throwaway lines; it returns true, unlike most handlers here.
        /// </summary>
        private static bool DoNothing(Match match)
        {
            return true;
        }

        /// <summary>
        /// Adds a chat line to the console and raises PlayerChats for known users.
        /// </summary>
        private bool UserChat(Match match)
        {
            string playerName = match.Groups["username"].Value;
            string message = match.Groups["message"].Value;

            // Matches on the exact display name only; ids are not tried.
            var user = Users.Find(u => u.Name == playerName);

            ConsoleEntry entry = new()
            {
                Contents = message,
                Source = playerName,
                SourceId = user?.UID ?? playerName,
                Type = "Chat",
                Timestamp = DateTime.UtcNow
            };
            // The chat entry is always added and logged, even when the sender is not in the user
            // list.
            AddConsoleEntry(entry);
            module.log.Chat(playerName, message);

            // Null user here indicates we have chatted before joining.
            if (user == null) return false;

            // Returns true only when the event was raised for a known user.
            PlayerChats?.Invoke(this, new(user, message));
            return true;
        }

        /// <summary>
        /// Removes a leaving user, trying userid, then sessionid, then username, using only the
        /// first group that captured non-blank text.
        /// </summary>
        private bool UserLeave(Match match)
        {
            SimpleUser? user = null;

            // The chosen value is looked up against every identity field, so an id captured as
            // "userid" can still match a stored session id.
            if (match.Groups["userid"].Success && !String.IsNullOrWhiteSpace(match.Groups["userid"].Value))
                user = FindUser(match.Groups["userid"].Value);
            else if (match.Groups["sessionid"].Success && !String.IsNullOrWhiteSpace(match.Groups["sessionid"].Value))
                user = FindUser(match.Groups["sessionid"].Value);
            else if (match.Groups["username"].Success && !String.IsNullOrWhiteSpace(match.Groups["username"].Value))
                user = FindUser(match.Groups["username"].Value);

            if (user != null)
            {
                Users.Remove(user);
                UserLeaves?.Invoke(this, new(user));
                // LastUserLeaves fires only when this removal empties the list.
                if (Users.Count == 0)
                    LastUserLeaves?.Invoke(this, new(user));
            }

            return false;
        }

        /// <summary>
        /// Null for blank queries; otherwise the first user whose Name, Id, UID or SessionID equals
        /// the query exactly.
        /// </summary>
        private SimpleUser? FindUser(string query)
        {
            if (string.IsNullOrWhiteSpace(query))
                return null;

            // Users.Find returns the first match, so a value shared by two users resolves to the
            // earlier one.
            return Users.Find(u => u.Name == query || u.Id == query || u.UID == query || u.SessionID == query);
        }

        /// <summary>
        /// Parses "address[:port]" text into an endpoint; port 0 means none was given.
        /// </summary>
        private static bool TryGetIPEndpoint(string input, out IPEndPoint? endpoint)
        {
            string portPart = input;
            int port = 0;
            var lastColonIndex = input.LastIndexOf(':');

            // Only text after the last colon that parses as an integer is taken as a port:
            // "[::1]:8080" gives 8080 and leaves "[::1]".
            if (lastColonIndex > -1 && int.TryParse(input[(lastColonIndex + 1)..], out port))
            {
                // Ports outside 0-65535, such as 70000 or -5, fail the whole parse.
                if (port < 0 || port > 65535)
                {
                    endpoint = null;
                    return false;
                }

                portPart = input[..lastColonIndex];
            }

            // Remove brackets for IPv6 literal if present
            if (portPart.Match(@"\[(.+?)\]", out Match ipMatch))
            {
                portPart = ipMatch.Groups[1].Value;
            }

            if (portPart.StartsWith("::ffff:"))
            {
                portPart = portPart[7..];
            }

            // Any leftover that is not a valid address fails the parse, with endpoint set to null.
            if (!IPAddress.TryParse(portPart, out var ip))
            {
                endpoint = null;
                return false;
            }

            // A successful parse without a port gives an endpoint with port 0.
            endpoint = new IPEndPoint(ip, port);
            return true;
        }

        [MessageHandler(RegexOptions = RegexOptions.Compiled, Required = true)]
        private static bool UpdateAvailable(Match match)
        {
            return false;
        }

        // Darkens a hex colour: each channel is halved and offset by 64.
        public static string ColorLuminance(string hex)
        {
            // Validate hex string
            hex = NonHexCharacters().Replace(hex ?? "", "");
            // Empty or very short input is padded with '0' after the non-hex characters are
            // removed: "" becomes "000", "f" becomes "f00".
            if (hex.Length < 3)
                hex = hex.PadRight(3, '0');
            // Inputs of three to five digits are expanded from their first three: "abc" and "abcd"
            // both become "aabbcc"; input of six or more uses its first six.
            if (hex.Length < 6)
                hex = hex[0] + "" + hex[0] + "" + hex[1] + "" + hex[1] + "" + hex[2] + "" + hex[2];

            // Convert each channel to integer and darken it
            var darkerRgb = new StringBuilder("#");
            for (var i = 0; i < 3; i++)
            {
                // Each channel becomes round(value / 2 + 64): FF gives 127.5 + 64 = 191.5, rounded
                // to even 192 (C0), and 00 gives 64 (40), so "FF0000" becomes "#C04040". The
                // result never goes below 40 or above C0.
                var darkerChannel = (int)Math.Round(Convert.ToInt32(hex.Substring(i * 2, 2), 16) / 2.0 + 64);
                darkerRgb.Append(darkerChannel.ToString("X2"));
            }
            return darkerRgb.ToString();
        }

        /// <summary>
        /// Takes the three high bytes and drops the low one: 0x11223344 gives "112233". Masking
        /// after the shift keeps negative values in range.
        /// </summary>
        public static string IntToRGB(int i) =>
            ((i >> 24) & 0xFF).ToString("X2") +
            ((i >> 16) & 0xFF).ToString("X2") +
            ((i >> 8) & 0xFF).ToString("X2");

        /// <summary>
        /// Turns numeric metric groups from a line into gauge values; it always returns false.
        /// </summary>
        private bool MetricsData(Match match)
        {
            // A null regex means an earlier failure disabled metrics parsing.
            if (MetricsRegex == null || _metricsGroupNames.Length == 0)
                return false;

            try
            {
                // Group names include the numbered ones such as "0", whose text is usually not a
                // number and then fails TryParse.
                foreach (var key in _metricsGroupNames)
                {
                    var nameKey = key.Replace("_", " ");
                    // Groups whose text is not a number are skipped, so one line can update some
                    // metrics and leave the others.
                    if (double.TryParse(match.Groups[key].Value, out var value))
                    {
                        // A new metric takes its name as unit when shorter than four characters
                        // ("FPS" gives "FPS", "Players" none); its colour comes from the group
                        // name's hash, which .NET randomises per process, so colours can differ
                        // between runs.
                        if (!Metrics.TryGetValue(nameKey, out var cachedInfo))
                            cachedInfo = new MetricInfo
                            {
                                Units = nameKey.Length < 4 ? nameKey : "",
                                Color = ColorLuminance(IntToRGB(key.GetHashCode())),
                                Color3 = "#FFF",
                                MaxValue = (int)Math.Ceiling(value)
                            };

                        // Works on a copy and stores it back below, so the update lands whether
                        // MetricInfo is a class or a struct.
                        var rawValue = cachedInfo;
                        // Values are rounded up, and the maximum tracks the largest seen: 12.2
                        // then 30.9 store 13 then 31, with MaxValue 31.
                        rawValue.RawValue = (int)Math.Ceiling(value);
                        rawValue.MaxValue = Math.Max(rawValue.MaxValue, rawValue.RawValue);

                        Metrics[nameKey] = rawValue;
                    }
                }
            }
            catch
            {
                // Any exception disables metrics for the rest of this instance's life.
                MetricsRegex = null;
            }

            return false;
        }
        /// <summary>
        /// Adds a joining user built from the match, taking the address from the line or from an
        /// earlier connect record.
        /// </summary>
        private bool UserJoin(Match match)
        {
            IPEndPoint? userEndPoint = null;

            string username = match.Groups["username"].Value;
            // The id falls back to the username when no non-blank "userid" was captured.
            string userId = match.Groups["userid"].Success && !String.IsNullOrWhiteSpace(match.Groups["userid"].Value)
                ? match.Groups["userid"].Value
                : match.Groups["username"].Value;
            string sessionId = match.Groups["sessionid"].Success && !String.IsNullOrWhiteSpace(match.Groups["sessionid"].Value)
                ? match.Groups["sessionid"].Value
                : string.Empty;

            // An "endpoint" group takes priority; when it fails to parse, no connect record is
            // tried and the endpoint stays null.
            if (match.Groups["endpoint"].Success)
            {
                TryGetIPEndpoint(match.Groups["endpoint"].Value, out userEndPoint);
            }
            else
            {
                // Connect records are looked up by username first and then by userid.
                if (!_userLookup.TryGetValue(username, out UserLookupEntry? lookup))
                    _userLookup.TryGetValue(userId, out lookup);

                if (lookup != null && !string.IsNullOrEmpty(lookup.IP))
                    TryGetIPEndpoint(lookup.IP, out userEndPoint);
            }

            var user = new SimpleUser
            {
                Name = username,
                Id = userId,
                JoinTime = DateTime.UtcNow,
                RemoteEndpoint = userEndPoint,
                SessionID = sessionId
            };

            // A user sharing any non-empty name, id or session id with a tracked user is treated
            // as already present and ignored.
            if (Users.Exists(u =>
                (!string.IsNullOrEmpty(user.Name) && u.Name == user.Name) ||
                (!string.IsNullOrEmpty(user.Id) && u.Id == user.Id) ||
                (!string.IsNullOrEmpty(user.SessionID) && u.SessionID == user.SessionID)
            ))
                return false;

            Users.Add(user);
            UserJoins?.Invoke(this, new(user));
            // FirstUserJoins fires only when this join makes the list one user long.
            if (Users.Count == 1)
                FirstUserJoins?.Invoke(this, new(user));

            return false;
        }

        /// <summary>
        /// Flags, so callers test with HasFlag; the two combined values are what
        /// CheckApplicationInstalled reports for missing executables.
        /// </summary>
        [Flags]
        private enum InstallationStatus
        {
            AlreadyInstalled = 0b0001,
            NotInstalled     = 0b0010,
            WillInstall      = 0b0100,
            CannotInstall    = 0b1000,

            NotInstalledWillInstall  = NotInstalled | WillInstall,
            NotInstalledCannotInstall = NotInstalled | CannotInstall
        }
        /// <summary>
        /// Decides whether to launch, install first, or fail.
        /// </summary>
        private ActionResult<InstallationStatus> CheckApplicationInstalled()
        {
            // With update sources configured and no successful update yet, it reports "will
            // install" without checking disk, unless the StartApplication stage asked to skip that
            // shortcut.
            if (module.Settings.App.UpdateSources.Count != 0 && !module.Settings.App.HasSuccessfullyUpdatedAtLeastOnce && !IgnoreUpdateStageInstallCheck)
                return ActionResult<InstallationStatus>.Success(InstallationStatus.NotInstalledWillInstall);

            // The skip flag is consumed here, so it covers this one check.
            IgnoreUpdateStageInstallCheck = false;

            var execTemplate = module.Settings.App.GetTemplatedValue(OperatingSystem.IsWindows() ? module.Settings.App.ExecutableWin : module.Settings.App.ExecutableLinux, module.platform.OS);

            // Matches a leading "$PATH/" or "$PATH\" marker.
            if (Regex.IsMatch(execTemplate, @"^\$PATH[\\\/]", RegexOptions.None))
            {
                // The marker is six characters, so "$PATH/java" searches the PATH for "java".
                var searchTerm = execTemplate[6..];    // strip off leading $PATH
                var pathFile = Utilities.GetEnvPathContaining(searchTerm);

                if (string.IsNullOrEmpty(pathFile))
                {
                    var err = $"Specified executable '{searchTerm}' does not exist in $PATH.";
                    module.log.Error(err);
                    InjectOutput("AMP Updater", err);
                    return ActionResult<InstallationStatus>.FailureReason(err, InstallationStatus.NotInstalledCannotInstall);
                }

                execTemplate = pathFile;    // rather than do Path.IsPathRooted we just set the new folder
            }

            // Relative paths are joined to RootDir as stored here, while SetupProcess uses the
            // templated RootDir.
            var execFile = new FileInfo(Path.IsPathRooted(execTemplate) ? execTemplate : Path.Combine(module.Settings.App.RootDir, execTemplate));

            if (!execFile.Exists)
            {
                // With no update sources a missing executable can never be installed.
                if (module.Settings.App.UpdateSources.Count == 0)
                    return ActionResult<InstallationStatus>.FailureReason($"Specified executable '{execFile.FullName} does not exist.", InstallationStatus.NotInstalledCannotInstall);

                // A rooted path that does not exist is treated as a system tool the updater cannot
                // provide.
                if (Path.IsPathRooted(execTemplate))
                {
                    var err = $"Required system-level tool '{execTemplate}' ({execFile.FullName}) does not exist. Aborting startup.";
                    module.log.Error(err);
                    InjectOutput("AMP Updater", err);
                    return ActionResult<InstallationStatus>.FailureReason($"Required system-level tool '{execTemplate}' does not exist - it may need to be installed manually by the user. Aborting startup.", InstallationStatus.NotInstalledCannotInstall);
                }

                // A missing relative executable with update sources means updating will fetch it.
                module.log.Info($"Specified executable '{execFile.FullName} does not exist. Updating application...");
                return ActionResult<InstallationStatus>.Success(InstallationStatus.NotInstalledWillInstall);
            }

            return ActionResult<InstallationStatus>.Success(InstallationStatus.AlreadyInstalled);
        }
        /// <summary>
        /// Builds the full argument string from settings flagged for the command line, plus the UDP
        /// log address when that is enabled.
        /// </summary>
        private string GenerateCommandLineArgs()
        {
            // Only the first SteamCMD source is read, and its UpdateSourceData must parse as an
            // integer app id.
            var source = module.Settings.App.UpdateSources.Find(src => src.UpdateSource == GenericModuleConfig.UpdateSteps.SteamCMD)!;

            int steamAppId = 0;

            // An unparsable app id logs an error and returns no arguments at all.
            if (source != null && !int.TryParse(source.UpdateSourceData, out steamAppId))
            {
                module.log.Error($"{source.UpdateSourceData} is not a valid app id for steam.");
                return string.Empty;
            }

            // Settings flagged SkipIfEmpty are dropped when their backing value is empty or
            // absent.
            var commandLineArgs = string.Join(module.Settings.App.CommandLineParameterDelimiter,
                module.DynamicSettingSpecs
                    .Where(s => s.IncludeInCommandLine)
                    .Where(s => !s.SkipIfEmpty || !String.IsNullOrEmpty(module.Backing.TryGetValue(s.FieldName, out var value) ? value : string.Empty))
                    .Select(s =>
                    {
                        // Value settings use CommandLineParameterFormat with {0} as the parameter
                        // name and {1} as the value: "-{0}={1}" with port 27015 gives
                        // "-port=27015".
                        if (!s.IsFlagArgument)
                            return String.Format(module.Settings.App.CommandLineParameterFormat, s.ParamFieldName, module.Backing.TryGetValue(s.FieldName, out var value) ? value : string.Empty);

                        // Flag settings appear only when their backing value reads as true.
                        if (!module.Backing.TryGetValue(s.FieldName, out var backingVal) || !backingVal.GetBool()) return string.Empty;

                        // A set flag emits FlagValue, or DefaultValue when FlagValue is null.
                        return s.FlagValue ?? s.DefaultValue;
                    })
                    .Where(s => s != string.Empty)   // eliminate "unset" commandline arguments, e.g. unchecked checkboxes
            );

            // GetCommandLineArgs receives the joined settings and builds the final string for the
            // OS.
            var result = module.Settings.App.GetCommandLineArgs(module.platform.OS, commandLineArgs);
            // The separator between listening IP and port is a space when the app id is 90 and a
            // colon otherwise.
            if (module.Settings.App.UDPLogger)
                result += $" +logaddress_add {UDPlog!.ListeningIP}{(steamAppId == 90 ? ' ' : ':')}{UDPlog.ListeningPort}";

            return result;
        }
        /// <summary>
        /// Builds the process object and its environment for the next launch; it does not start it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ActionResult SetupProcess()
        {
            if (module.Settings.App.UDPLogger)
                SetupUDPLogger();

            var execTemplate = module.Settings.App.GetTemplatedValue(OperatingSystem.IsWindows() ? module.Settings.App.ExecutableWin : module.Settings.App.ExecutableLinux, module.platform.OS);

            if (Regex.IsMatch(execTemplate, @"^\$PATH[\\\/]", RegexOptions.None))
            {
                var searchTerm = execTemplate[6..];    // strip off leading $PATH
                var pathFile = Utilities.GetEnvPathContaining(searchTerm);

                if (string.IsNullOrEmpty(pathFile))
                    return ActionResult.FailureReason($"Specified executable '{searchTerm}' does not exist in $PATH.");

                execTemplate = pathFile;    // rather than do Path.IsPathRooted we just set the new folder
            }

            // Root and working directories are OS-templated before use.
            var rootDir = module.Settings.App.GetTemplatedValue(module.Settings.App.RootDir, module.platform.OS)!;
            var workDir = module.Settings.App.GetTemplatedValue(module.Settings.App.WorkingDir, module.platform.OS)!;

            // A relative working directory is resolved under the templated root, like the
            // executable.
            var execFile = new FileInfo(Path.IsPathRooted(execTemplate) ? execTemplate : Path.Combine(rootDir, execTemplate));
            var workingDir = new FileInfo(Path.IsPathRooted(workDir) ? workDir : Path.Combine(rootDir, workDir));

            // A new id is generated for every launch and passed to the process in its environment.
            var instanceId = Guid.NewGuid().ToString("N");

            // Stdout and stderr are redirected together when the console is readable; stdin when
            // it is writeable.
            System.Diagnostics.ProcessStartInfo procStart = new()
            {
                RedirectStandardOutput = module.Settings.App.HasReadableConsole,
                RedirectStandardInput = module.Settings.App.HasWriteableConsole,
                RedirectStandardError = module.Settings.App.HasReadableConsole,
                ErrorDialog = false,
                UseShellExecute = false,
                CreateNoWindow = false,
                WorkingDirectory = workingDir.FullName,
                FileName = execFile.FullName,
                Arguments = GenerateCommandLineArgs(),
                Environment =
                {
                    ["AMP_INSTANCE_ID"] = instanceId
                }
            };

            if (procStart.RedirectStandardOutput)
            {
                // Stop migraine of weird characters being output.
                procStart.StandardOutputEncoding = Encoding.UTF8;
            }

            if (procStart.RedirectStandardError)
            {
                procStart.StandardErrorEncoding = Encoding.UTF8;
            }

            // Replaces ApplicationProcess, which IgnoreIfStale relies on to recognise exits of an
            // older process.
            ApplicationProcess = new()
            {
                StartInfo = procStart,
                EnableRaisingEvents = true
            };
            
            // On non-Windows hosts XDG_RUNTIME_DIR comes from `id -u`, with a fixed fallback when
            // the command gives no output.
            if (!OperatingSystem.IsWindows())
            {
                var uid = Utilities.GetUtilityOutput("id", "-u") ?? "1001";
                ApplicationProcess.StartInfo.EnvironmentVariables["XDG_RUNTIME_DIR"] = $"/run/user/{uid}";
            }
            // Configured variables are applied after XDG_RUNTIME_DIR, so a configured value
            // overrides it.
            module.Settings.App.GetEnvironmentVariables(module.platform.OS)?.ForEach(kvp => ApplicationProcess.StartInfo.EnvironmentVariables[kvp.Key] = kvp.Value);

            if (module.Settings.App.UseLinuxIOREDIR && module.platform.Virtualization != VirtualizationType.Docker && module.platform.Virtualization != VirtualizationType.Podman)
            {
                // An existing LD_PRELOAD is kept after the library: "libx.so" becomes the library
                // path, a colon, then "libx.so".
                ApplicationProcess.StartInfo.EnvironmentVariables[LD_PRELOAD] = ApplicationProcess.StartInfo.EnvironmentVariables.ContainsKey(LD_PRELOAD) ? ioredirPath + ":" + ApplicationProcess.StartInfo.EnvironmentVariables[LD_PRELOAD] : ioredirPath;
                ApplicationProcess.StartInfo.EnvironmentVariables["AMP_IOREDIR_ORIGIN"] = "/home/amp";
                ApplicationProcess.StartInfo.EnvironmentVariables["AMP_IOREDIR_TARGET"] = Path.Combine(Environment.CurrentDirectory, ".virtualhome");
            }

            // Compatibility flags map one to one onto process options.
            if (module.Settings.App.Compatibility.HasFlag(GenericModuleConfig.CompatibilityModes.WindowsBufferedConsole))
                ApplicationProcess.Win32RequiresConsoleAssistant = true;
            if (module.Settings.App.Compatibility.HasFlag(GenericModuleConfig.CompatibilityModes.LinuxBufferedConsole))
                ApplicationProcess.LinuxRequiresBufferFix = true;
            if (module.Settings.App.Compatibility.HasFlag(GenericModuleConfig.CompatibilityModes.WindowsUnityCompatibility))
                ApplicationProcess.Win32CAUnityCompatibility = true;

            // Exit handling is attached before launch, so even an immediate exit reaches
            // HandleApplicationExit.
            ApplicationProcess.Exited += ApplicationProcess_Exited;

            // Stdout and stderr feed the same handler, so lines from both go through one pipeline.
            if (module.Settings.App.HasReadableConsole)
            {
                ApplicationProcess.OutputDataReceived += ApplicationProcess_OutputDataReceived;
                ApplicationProcess.ErrorDataReceived += ApplicationProcess_OutputDataReceived;
            }
            return ActionResult.Success;
        }
        /// <summary>
        /// Any finished or failed update progress report moves the State to Stopped.
        /// </summary>
        internal void ProgressChange(object sender, steamcmdplugin.Steamcmdhelper.UpdateProgressChangedEventArgs e)
        {
            if (e.Finished || e.Error)
                State = ApplicationState.Stopped;
        }
        /// <summary>
        /// With no filter configured the line passes unchanged.
        /// </summary>
        private string PreprocessOutput(string Input) => FilterMatch?.Replace(Input, module.Settings.Console.FilterMatchReplacement) ?? Input;
        /// <summary>
        /// Called for each stdout or stderr line.
        /// </summary>
        private void ApplicationProcess_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            if (IgnoreSTDOUT) return;
            HandleOutput(e.Data);
        }

        /// <summary>
        /// Runs one output line through filtering, the handlers and console display, for every
        /// input source.
        /// </summary>
        private void HandleOutput(string? data)
        {
            if (string.IsNullOrEmpty(data)) return;
            // The filter is applied before the hidden-substring check, so that check and all
            // handlers see the filtered text.
            var output = PreprocessOutput(data);

            // these ones need to be stripped because the subprocess might be a separate client that will always print console messages
            if (ModuleShared.AMPProcess.HiddenSubs.Values.Any(s => output.Contains(s)))
            {
                return;
            }

            // ANSI codes are stripped before the handlers run, so patterns must match plain text.
            if (module.Settings.App.StripANSIControlCodes)
                output = output.StripANSI();

            // A line reaches the console only when ProcessOutput returns false.
            var process = !ProcessOutput(output);

            if (process)
            {
                // Hiding happens after the handlers, so hidden text can still drive triggers and
                // user tracking.
                if (HideFromConsoleRegex != null)
                    output = HideFromConsoleRegex.Replace(output, "");

                ConsoleEntry entry = new()
                {
                    Contents = output,
                    Source = "Console",
                    Type = "Console",
                    Timestamp = DateTime.UtcNow
                };

                // The format regex can override source, type and contents, but only from named
                // groups that exist and captured.
                if (ConsoleFormatRegex != null)
                {
                    var match = ConsoleFormatRegex.Match(output);
                    if (match.Success)
                    {
                        if (_consoleFormatGroupNames.Contains("source") && match.Groups["source"].Success)
                            entry.Source = match.Groups["source"].Value;
                        if (_consoleFormatGroupNames.Contains("type") && match.Groups["type"].Success)
                            entry.Type = match.Groups["type"].Value;
                        if (_consoleFormatGroupNames.Contains("contents") && match.Groups["contents"].Success)
                            entry.Contents = match.Groups["contents"].Value;
                    }
                }

                // The log receives the hide-filtered line, not the contents chosen by the format
                // regex.
                AddConsoleEntry(entry);
                module.log.ConsoleOutput(output);
            }
        }

        /// <summary>
        /// Marks the application Ready unless it is stopped or going down, which keeps a late ready
        /// line from reviving a stopping server.
        /// </summary>
        [MessageHandler(RegexOptions = RegexOptions.Compiled, Required = true)]
        private bool ApplicationReady(Match match)
        {
            if (State is ApplicationState.Stopped or ApplicationState.Restarting or ApplicationState.Stopping or ApplicationState.Preparing)
                return false;

            State = ApplicationState.Ready;
            StartAttempts = 0;
            CurrentTask?.End(TaskState.Completed);
            CurrentTask = null;

            // IgnoreSTDOUTAfterRCON also silences stdout from this point, even in RegexMatch mode.
            if (module.Settings.App.IgnoreSTDOUTAfterRCON)
                IgnoreSTDOUT = true;

            return false;
        }

        // invoke this manually when something changes on the server!!
        public void NotifyServerInfoChanged()
        {
            // console mod needs to know about these too
            module.Messages.Push("ServerInfoChanged", GatheredServerInfo, 5);

            // While waiting on an auth prompt, the URL is pushed again so listeners that only see
            // server info changes still receive it.
            if (State == ApplicationState.ServerAuthURLPrompt && !String.IsNullOrEmpty(LastAuthPromptURL))
            {
                module.Messages.Push("ServerAuthURLPrompt", new { Url = LastAuthPromptURL }, 5);
            }
        }

        /// <summary>
        /// Waits for the monitored child to end once the launched process has exited.
        /// </summary>
        private async Task WaitForMonitoredProcessExit(Process launched)
        {
            var monitored = ToMonitor;
            try
            {
                // A missing, exited or identical monitored process means nothing else needs
                // waiting for; a null one counts as exited.
                if (ProcessHasExited(monitored) || monitored!.Id == launched.Id)
                    return;

                module.log.Debug($"Launched process exited, waiting for application process {monitored.Id} to finish.");

                // The quit step reports Sent without doing anything, leaving the supervisor only
                // the wait and the kill fallback.
                await StopSupervisorFor(launched).Stop(
                    () => Task.FromResult(QuitResult.Sent),
                    () => KillTree(launched, monitored),
                    timeout => WaitForTreeExit(timeout, monitored));
            }
            catch (Exception ex)
            {
                module.log.Debug("Error waiting for the monitored application process to exit.");
                module.log.WriteExceptionDebug(ex);
            }
        }

        /// <summary>
        /// Exit event handler; it waits for the exit to complete before reading ExitCode.
        /// </summary>
        private async void ApplicationProcess_Exited(object? sender, EventArgs e)
        {
            if (sender is not Process proc)
                return;

            // Exceptions from this async void method are not caught here.
            await proc.WaitForExitAsync();
            await HandleApplicationExit(proc, proc.ExitCode);
        }

        // An exit notification from a process other than the current one is stale - it belongs to a
        // previous incarnation of the application, for example a restart started from an event action
        // that ran outside the stop lock while the old process was still shutting down.
        private bool IgnoreIfStale(Process proc, int exitCode)
        {
            // With no current process, an exit notification is never treated as stale.
            if (ApplicationProcess == null || proc == ApplicationProcess)
                return false;

            module.log.Debug($"Ignoring exit of a previous application process (exit code {exitCode}).");
            return true;
        }

        /// <summary>
        /// Cleans up after a process exit, classifies it as stop, crash or sleep, and restarts when
        /// needed.
        /// </summary>
        internal async Task HandleApplicationExit(Process proc, int exitCode)
        {
            // Checked before and after the wait below, since a new process may be launched while
            // it runs.
            if (IgnoreIfStale(proc, exitCode))
                return;

            // A process that has exited is no longer quiesced.
            IsQuiesced = false;

            await WaitForMonitoredProcessExit(proc);

            if (IgnoreIfStale(proc, exitCode))
                return;

            // Exiting while Ready, Starting or Initializing counts as a crash; exits while
            // Stopping, Stopped, Restarting or Preparing count as requested.
            bool ProcessCrashed = State != ApplicationState.Stopping && State != ApplicationState.Stopped && State != ApplicationState.Restarting && State != ApplicationState.Preparing;
            // Crashes and explicit restarts both restart; plain stops do not.
            bool ShouldRestart = ProcessCrashed || (State == ApplicationState.Restarting);
            // Preparing is the state Sleep sets before stopping, so this exit leads into sleep.
            bool GoingToSleep = State == ApplicationState.Preparing;
            // Server info and the user list only describe a running process.
            GatheredServerInfo.Clear();
            Users.Clear();
            ApplicationProcess = null;
            ToMonitor = null!;

            // Re-import MetaConfig files on exit; app may have changed them
            try
            {
                // Failures here are logged and do not stop exit handling.
                module.ImportMetaconfigs();
            }
            catch (Exception ex)
            {
                module.log.Warning($"Failed to import config files after application exit: {ex.Message}");
                module.log.WriteExceptionDebug(ex);
            }
            
            // Only a connected client is disconnected.
            if (RCONClient?.Connected ?? false)
                RCONClient.Disconnect();

            // The task is taken and the field cleared before the State changes, so later code ends
            // the right task.
            var taskToClean = CurrentTask;
            CurrentTask = null;
            
            // Cancels pending RCON setup and installs a fresh source, since the old one stays
            // cancelled.
            if (CurrentStartupCancel != null)
            {
                CurrentStartupCancel.Cancel(false);
                CurrentStartupCancel = new();
            }

            // State is set before the crash checks, so Failed below overrides Stopped.
            State = GoingToSleep ? ApplicationState.Sleeping : ApplicationState.Stopped;
            NotifyServerInfoChanged();

            // Crash handling fixes the final state and whether a retry happens.
            if (ProcessCrashed)
            {
                module.log.Warning($"The application stopped unexpectedly. Exit code {exitCode}");
                // The two listed exit codes fail at once with the messages shown; every other code
                // counts toward retries.
                switch (exitCode)
                {
                    case -1073741515:
                        State = ApplicationState.Failed;
                        module.log.Warning($"Required runtime is missing.");
                        taskToClean?.End(TaskState.Failed, "A required runtime is missing. This is likely to be a C++ or DirectX runtime. You can install them by running `ampinstmgr DownloadCPPRuntime` in an elevated command prompt.");
                        StartAttempts = 0;
                        return;
                    case 137:
                        State = ApplicationState.Failed;
                        module.log.Warning("Application was killed by the system. This usually means the system ran out of memory.");
                        taskToClean?.End(TaskState.Failed, "Application was killed by the system. This usually means the system ran out of memory.");
                        StartAttempts = 0;
                        return;
                    // With AutoRetryCount 3, the first and second crashes restart and the third
                    // marks Failed.
                    default:
                        StartAttempts++;
                        // ApplicationReady resets the counter, so the limit applies to crashes
                        // without a ready line in between.
                        if (StartAttempts >= module.Settings.Limits.AutoRetryCount)
                        {
                            module.log.Warning($"Application failed to start {module.Settings.Limits.AutoRetryCount} times, not restarting.");
                            taskToClean?.End(TaskState.Failed, $"Application failed to start {module.Settings.Limits.AutoRetryCount} times consecutively.");
                            State = ApplicationState.Failed;
                            StartAttempts = 0;
                            return;
                        }
                        taskToClean?.End(TaskState.Failed, $"Application stopped unexpectedly with exit code {exitCode}.");
                        break;
                }
            }
            else
            {
                // A requested exit resets the crash counter.
                StartAttempts = 0;
                taskToClean?.End(TaskState.Completed);
            }

            // Sleep starts only after exit handling is done.
            if (GoingToSleep)
                await EnterSleep();

            // Safe to attempt restart
            if (ShouldRestart)
            {
                // Waits three seconds before restarting; State is Stopped by then, so Start takes
                // its normal path.
                await Task.Delay(3000);


                Start();
            }
        }

        /// <summary>
        /// Entry point for starting: it checks settings and state, may update first or wake from
        /// sleep, then calls DoAppStartup.
        /// </summary>
        [ScheduleableTask("Start the application")]
        public Task<ActionResult> Start()
        {
            // A required setting whose value is null or blank blocks the start.
            var missingRequiredSettings = (module.DynamicSettingSpecs?.Where(d => d.Required && String.IsNullOrWhiteSpace(module.Settings.App.AppSettings.ValueOrDefault(d.FieldName)?.ToString()))) ?? [];

            if (missingRequiredSettings.Any())
                return ActionResult.FailureReason($"The following settings have no value, but are required for this application: {string.Join(",", missingRequiredSettings.Select(m => m.DisplayName))}. Please fill in these settings before starting the server.", module.Settings.Meta.ExtraSetupStepsURI);

            // A zero or negative delay, or no earlier stop, skips the wait.
            if (LastStopTime != DateTime.MinValue && module.Settings.App.RestartDelaySeconds > 0)
            {
                // Check if the application has been stopped for less than the required restart delay and, if so, wait until the delay has passed before starting
                var elapsedTime = DateTime.UtcNow - LastStopTime;
                var elapsedSeconds = elapsedTime.TotalSeconds;

                // Stopped 12.4 s ago with a 30 s delay leaves 17.6 s, counted down as 18
                // one-second steps.
                if (elapsedSeconds < module.Settings.App.RestartDelaySeconds)
                {
                    var waitTimeSeconds = module.Settings.App.RestartDelaySeconds - elapsedSeconds;
                    module.log.Info($"Waiting {Math.Ceiling(waitTimeSeconds)} seconds before starting due to a required restart delay for this application...");

                    var waitingTask = module.taskManager.CreateTask("Waiting before start...", "");

                    waitingTask.ProgressPercent = 0;
                    // Progress runs i / 18 * 100, so the bar never shows 100 before the task ends.
                    int secondsToCount = (int)Math.Ceiling(waitTimeSeconds);
                    for (int i = 0; i < secondsToCount; i++)
                    {
                        waitingTask.Description = $"Starting in {secondsToCount - i} seconds...";
                        waitingTask.ProgressPercent = (int)((double)i / secondsToCount * 100);
                        waitingTask.PushUpdates();

                        // Thread.Sleep blocks the calling thread for the whole countdown.
                        Thread.Sleep(1000);
                    }

                    waitingTask.End(TaskState.Completed);
                }
            }

            // Until the first successful update, Start runs Update, which restarts afterwards;
            // Success is returned before the install finishes.
            if (!module.Settings.App.HasSuccessfullyUpdatedAtLeastOnce)
            {
                StartAfterUpdate = true;
                Update();

                return ActionResult.Success;
            }

            // A failed application can be started again; the retry counter starts over.
            if (State == ApplicationState.Failed)
            {
                StartAttempts = 0;
                State = ApplicationState.Stopped;
            }

            // Starting while asleep goes through the wake path instead of a normal start.
            if (State == ApplicationState.Sleeping)
            {
                SleepServer_Wakeup(this, new(GenericModuleConfig.SleepWakeupModes.ManualWake));
                return ActionResult.Success;
            }

            // Only Stopped (including a Failed or Sleeping state converted above) launches.
            if (State == ApplicationState.Stopped)
            {
                try
                {
                    var result = DoAppStartup();

                    // A failed startup result marks the application Failed.
                    if (!result.Status)
                    {
                        State = ApplicationState.Failed;
                    }

                    return Task.FromResult((ActionResult)result);
                }
                catch (Exception ex)
                {
                    // A launch exception is logged, the process tree killed if it is running, and
                    // the start task failed.
                    module.log.WriteException(ex);
                    State = ApplicationState.Failed;

                    LastStopTime = DateTime.UtcNow;

                    try
                    {
                        // Kill(true) takes the whole process tree.
                        if (ApplicationProcess != null && !ApplicationProcess.HasExited)
                            ApplicationProcess.Kill(true);
                    }
                    catch { }

                    CurrentTask?.End(TaskState.Failed, ex.Message);
                    CurrentTask = null;

                    return Task.FromResult((ActionResult)ActionResult.FailureReason($"AMP was unable to start the application: {ex.Message} Check AMPs logs for more information."));
                }
            }

            // Any other state, such as Ready or Updating, refuses to start.
            return Task.FromResult((ActionResult)ActionResult.FailureReason($"App not in proper state for startup. Expected Failed, Sleeping or Stopped. State was {State}"));
        }

        /// <summary>
        /// Runs each pre-start stage in order.
        /// </summary>
        private async Task<ActionResult> RunPrestartTasks()
        {
            module.log.Debug("Running application pre-start tasks...");
            foreach (var stage in module.Settings.App.PreStartStages)
            {
                try
                {
                    // State changes are not suppressed, so a stage can set Updating or Installing
                    // until DoAppStartup moves on.
                    var result = await PerformUpdateStage(stage, false);

                    // Stages that return a running task are awaited until complete.
                    if (result is RunningTask rt)
                        await rt.WaitForCompletionAsync();

                    // A failed stage aborts the start unless it is marked SkipOnFailure.
                    if (!result.Status && !stage.SkipOnFailure)
                    {
                        State = ApplicationState.Failed;

                        return ActionResult.FailureReason(result.Reason);
                    }
                }
                catch (Exception ex)
                {
                    module.log.Error($"Error performing pre-start stage {stage.UpdateStageName}");
                    module.log.WriteException(ex);

                    State = ApplicationState.Failed;

                    return ActionResult.FailureReason("Error performing pre-start stage");
                }
            }
            // One-shot pre-start stages are removed only after every stage got through.
            module.Settings.App.PreStartStages.RemoveAll(s => s.OneShot);
            module.log.Debug("Finished pre-start tasks.");
            return ActionResult.Success;
        }

        /// <summary>
        /// Checks installation and IP rules, prepares the process, runs pre-start stages, then
        /// launches.
        /// </summary>
        private ActionResult DoAppStartup(bool IsUpdating = false)
        {
            // Output is accepted again for the new process.
            IgnoreSTDOUT = false;

            // Not installed leads to Update (which restarts) or to the check's failure result.
            var installedResult = CheckApplicationInstalled();

            // A missing executable that will be installed turns into an update, and
            // StartAfterUpdate brings the launch back afterwards.
            if (!installedResult.Result.HasFlag(InstallationStatus.AlreadyInstalled))
            {
                StartAfterUpdate = installedResult.Result.HasFlag(InstallationStatus.WillInstall);

                if (!StartAfterUpdate)
                    return installedResult;

                return Update();
            }

            if (installedResult.Result == InstallationStatus.NotInstalledCannotInstall)
            {
                State = ApplicationState.Failed;
                return installedResult;
            }

            State = ApplicationState.Starting;
            IsQuiesced = false;

            // A random password is generated when none exists or it should not persist; "n"
            // formatting gives 32 hex digits.
            if (module.Settings.App.UseRandomAdminPassword)
            {
                // PersistRandomPassword with a password already stored keeps that password.
                if (String.IsNullOrWhiteSpace(module.Settings.App.RemoteAdminPassword) || !module.Settings.App.PersistRandomPassword)
                    module.Settings.App.RemoteAdminPassword = Guid.NewGuid().ToString("n");
            }

            var ip = module.Settings.App.ApplicationIPBinding;
            // With ForceIPBinding, the IPv4 and IPv6 any and loopback addresses are refused.
            if (module.Settings.App.ForceIPBinding && (IPAddress.Parse(ip).Equals(IPAddress.Any)
                || IPAddress.Parse(ip).Equals(IPAddress.IPv6Any)
                || IPAddress.Parse(ip).Equals(IPAddress.Loopback)
                || IPAddress.Parse(ip).Equals(IPAddress.IPv6Loopback)))
            {
                State = ApplicationState.Failed;
                return ActionResult.FailureReason($"You must select a specific IP address for this server to function correctly in AMP. Selected: {ip}. Loopback (127.0.0.1) and Any IP addresses (0.0.0.0) are not supported. You must edit the 'Application IP Binding' setting network settings from ADS using the pencil icon and select the 'Network and Ports' tab.");
            }
            // An IPv6 binding is refused unless the app supports IPv6.
            if (!module.Settings.App.SupportsIPv6 && IPAddress.Parse(ip).AddressFamily == AddressFamily.InterNetworkV6)
            {
                State = ApplicationState.Failed;
                return ActionResult.FailureReason($"You must select an IPv4 address for this server to function correctly in AMP. Selected: {ip}. You must edit the 'Application IP Binding' setting network settings from ADS using the pencil icon and select the 'Network and Ports' tab.");
            }

            // SetupProcess runs before settings are saved, so a UDP logger failure there never
            // reaches SaveChanges.
            var procSetupResult = SetupProcess();

            if (!procSetupResult.Status)
                return procSetupResult;

            module.SaveChanges();

            // UnwrapTask blocks until all pre-start stages finish.
            var preStartResult = RunPrestartTasks().UnwrapTask();

            if (!preStartResult.Status)
                return preStartResult;

            // Initializing lasts until a ready signal moves the State to Ready.
            State = ApplicationState.Initializing;

            // Immediate ready mode is Ready before the process even starts; RapidStartup skips the
            // start task.
            if (module.Settings.App.ApplicationReadyMode == GenericModuleConfig.ReadyIndicator.Immediate)
                State = ApplicationState.Ready;
            else if (!module.Settings.App.RapidStartup && CurrentTask == null)
                CurrentTask = module.taskManager.CreateTask("Starting " + module.Settings.App.DisplayName + "...", "", false, true, true);

            try
            {
                // StartTime is set right before launch, so the startup time logged on Ready covers
                // the process run.
                StartTime = DateTime.UtcNow;
                ApplicationProcess!.Start();
            }
            catch
            {
                State = ApplicationState.Failed;
                LastStopTime = DateTime.UtcNow;
                throw;
            }

            // Asynchronous reads must start after Process.Start, which is why they come here.
            if (module.Settings.App.HasReadableConsole)
            {
                ApplicationProcess.BeginOutputReadLine();
                ApplicationProcess.BeginErrorReadLine();
            }

            // RCON setup runs in the background with a fresh cancel source that exit and stop
            // paths can cancel.
            if (RCONClient != null)
            {
                CurrentStartupCancel = new();

                Task.Run(() => SetupRCON(CurrentStartupCancel.Token));
            }

            // Child process monitoring runs only off Windows and blocks startup while it searches.
            if (!String.IsNullOrWhiteSpace(module.Settings.App.MonitorChildProcessName))
            {
                if (module.platform.OS != SupportedOS.Windows)
                {
                    ToMonitor = null!;
                    SetupChildProcessMonitor();
                }
            }

            return ActionResult.Success;
        }
        /// <summary>
        /// Looks for the real server process among the running processes, for hosts where the
        /// launched process starts another.
        /// </summary>
        private void SetupChildProcessMonitor()
        {
            // Up to ten tries three seconds apart, so about 30 seconds at most.
            for (int tries = 0; tries < 10; tries++)
            {
                try
                {
                    Thread.Sleep(3000);

                    IEnumerable<Process> childProcesses = [];
                    // In direct-child mode only descendants of the launched process are eligible.
                    if (module.Settings.App.MonitorDirectChildOnly)
                    {
                        // Flatten over GetChildren gathers the whole descendant tree.
                        childProcesses = ApplicationProcess?.GetChildren().Flatten(p => p.GetChildren()) ?? [];

                        // No descendants ends the search at once, without further tries.
                        if (!childProcesses.Any())
                        {
                            module.log.Debug($"Process ID {ApplicationProcess?.Id} has no children to monitor.");
                            return;
                        }
                    }

                    // The ps output gives pid, resident size and command line per process.
                    var processList = Utilities.GetUtilityOutput("ps", "-eo pid,rss,cmd --no-headers", Environment.CurrentDirectory)!;
                    var ProcLines = processList.Split([Environment.NewLine], StringSplitOptions.RemoveEmptyEntries);
                    // The name is templated with escaping, then used as a regex against each
                    // command line.
                    var withReplacedPlaceholders = module.Settings.App.GetEscapedTemplatedValue(module.Settings.App.MonitorChildProcessName, module.platform.OS)!;

                    Regex ProcessSearch = new(withReplacedPlaceholders);
                    module.log.Debug($"Looking for child process with regex: '{ProcessSearch}'");

                    if (module.Settings.App.DumpFullChildProcessTree)
                    {
                        module.log.Debug($"Full process list:\n{processList}");
                    }

                    int ToMonitorPID = 0;
                    int ToMonitorMemory = 0;
                    // Splits a ps line into pid, size and command: "  812  20480 ./server -port 1"
                    // gives 812, 20480 and "./server -port 1".
                    var psPattern = ParsePsOutput();

                    foreach (var proc in ProcLines)
                    {
                        var match = psPattern.Match(proc);

                        // Lines that do not parse, do not match, or carry pid 0 are skipped.
                        if (match.Success
                            && ProcessSearch.Match(match.Groups[3].Value).Success
                            && int.TryParse(match.Groups[1].Value, out var pidFound)
                            && pidFound != 0)
                        {
                            // The largest matching process wins: matches with sizes 20000 and
                            // 50000 pick the 50000 one.
                            if (int.TryParse(match.Groups[2].Value, out int rssPages) && rssPages > ToMonitorMemory)
                            {
                                // Skip past any child processes monitoring, we're only interested in the application process.
                                if (module.Settings.App.MonitorDirectChildOnly && childProcesses.FirstOrDefault(p => p.Id == pidFound) == null)
                                {
                                    module.log.Debug($"Process ID {pidFound} is not found in any child process ID and GenericModule.App.MonitorDirectChildOnly is set to 'true'.");
                                    continue;
                                }

                                ToMonitorMemory = int.Parse(match.Groups[2].Value);
                                ToMonitorPID = pidFound;
                            }
                        }
                    }
                    // No candidate lets the loop try again after the next pause.
                    if (ToMonitorPID != 0)
                    {
                        try
                        {
                            // The process may end between ps and this lookup; that failure tries
                            // again.
                            ToMonitor = Process.GetProcessById(ToMonitorPID);
                        }
                        catch
                        {
                            Utilities.DefaultLogger.Warning($"Tried to get information for PID {ToMonitorPID}, but failed.");
                            continue;
                        }

                        if (ToMonitor is not null)
                        {
                            // From here the application process tracks the chosen child, and the
                            // loop ends.
                            ApplicationProcess!.UpdateMonitorProc(ToMonitor);
                            module.log.Debug($"Updated monitoring process to {ToMonitor.Id} ({ToMonitor.ProcessName})");
                            break;
                        }
                    }
                }
                catch
                {
                    module.log.Warning("Failed to update child process.");
                }
                // Exit as soon as a process was found, even after an exception in this try.
                if (ToMonitor is not null)
                {
                    break;
                }
            }
            // No process found after all tries is logged, and startup continues without one.
            if (ToMonitor == null)
            {
                module.log.Debug("Failed to find a child process to monitor.");
            }
        }
        /// <summary>
        /// Password sent to RCON: MD5 in upper or lower hex, the plain password behind a prefix, or
        /// the plain password.
        /// </summary>
        private string TransformedPassword
        {
            get
            {
                return module.Settings.App.AdminLoginTransform switch
                {
                    GenericModuleConfig.RCONPasswordTransform.MD5_Upper => Utilities.CalculateStringMD5Sum(module.Settings.App.RemoteAdminPassword).ToUpperInvariant(),
                    GenericModuleConfig.RCONPasswordTransform.MD5_Lower => Utilities.CalculateStringMD5Sum(module.Settings.App.RemoteAdminPassword).ToLowerInvariant(),
                    GenericModuleConfig.RCONPasswordTransform.Prefix => module.Settings.App.LoginTransformPrefix + module.Settings.App.RemoteAdminPassword,
                    _ => module.Settings.App.RemoteAdminPassword,
                };
            }
        }
        /// <summary>
        /// Connects RCON after the configured delay, waits for its startup check, and can mark the
        /// application Ready.
        /// </summary>
        private async Task SetupRCON(CancellationToken CancelToken)
        {
            module.log.Debug($"Setting up {(RCONClient!).GetType().Name} RCON...");
            try
            {
                IPAddress Host = IPAddress.Loopback;
                // Only the Default method reads the binding; an IPv4 any binding is replaced with
                // loopback, since it cannot be connected to.
                if (module.Settings.App.RCONSelectIPMethod == GenericModuleConfig.RCONIPSelectMethod.Default)
                {
                    // Default connects to the configured address, except that an "any"
                    // address falls back to loopback, which cannot be a connect target.
                    var HostIP = IPAddress.TryParse(module.Settings.App.ApplicationIPBinding, out var ip) && !ip.Equals(IPAddress.Any) ? ip : IPAddress.Loopback;
                    Host = HostIP;
                }
                // Cancellation during this delay or the connect throws OperationCanceledException,
                // caught below.
                await Task.Delay(TimeSpan.FromSeconds(module.Settings.App.RCONConnectDelaySeconds), CancelToken);
                await RCONClient.Connect(Host, RCONPort, TransformedPassword, CancelToken);

                int connectionChecks = 0;
                // 60 * 24 = 1440 checks five seconds apart is 7200 s, the two hours in the warning
                // below.
                while (!RCONClient.StartupCheck && connectionChecks < (60 * 24))
                {
                    await Task.Delay(5000, CancelToken);
                    if (CancelToken.IsCancellationRequested)
                    {
                        module.log.Debug("Cancelled RCON setup due to cancellation.");
                        return;
                    }
                    connectionChecks++;
                }

                // Timing out fails the application only in RCONConnected ready mode; other modes
                // carry on.
                if (module.Settings.App.ApplicationReadyMode == GenericModuleConfig.ReadyIndicator.RCONConnected && connectionChecks >= (60 * 24))
                {
                    module.log.Warning("RCON failed to connect after 2 hours. Aborting.");
                    State = ApplicationState.Failed;
                    return;
                }

                // Ready is set only if startup is still Initializing and was not cancelled, so a
                // stop in the meantime is not overridden.
                if (module.Settings.App.ApplicationReadyMode == GenericModuleConfig.ReadyIndicator.RCONConnected && !CancelToken.IsCancellationRequested && State == ApplicationState.Initializing)
                {
                    CurrentTask?.End(TaskState.Completed);
                    State = ApplicationState.Ready;
                }

                // When readiness does not come from console regexes, stdout can be ignored once
                // RCON works.
                if (module.Settings.App.ApplicationReadyMode != GenericModuleConfig.ReadyIndicator.RegexMatch && module.Settings.App.IgnoreSTDOUTAfterRCON)
                    IgnoreSTDOUT = true;
            }
            catch (OperationCanceledException)
            {
                // Cancellation is expected when the process exits or stops and is only logged at
                // debug level.
                if (CancelToken.IsCancellationRequested)
                {
                    module.log.Debug("Cancelled RCON setup due to cancellation.");
                }
            }
        }
        /// <summary>
        /// RCON replies skip the IgnoreSTDOUT check.
        /// </summary>
        private void RCONClient_RConDataReceived(object? sender, EventArgs<IRconPacket> e)
        {
            HandleOutput(e.Data.Body);
        }

        /// <summary>
        /// Starts a fresh UDP log listener whose address GenerateCommandLineArgs passes to the
        /// process.
        /// </summary>
        private void SetupUDPLogger()
        {
            // Any earlier listener is disposed first, so only one listens.
            UDPlog?.Dispose();
            UDPlog = null;

            // An IPv4 any binding listens on loopback instead.
            IPAddress Host = IPAddress.Parse(module.Settings.App.ApplicationIPBinding).Equals(IPAddress.Any) ? IPAddress.Loopback : IPAddress.Parse(module.Settings.App.ApplicationIPBinding);

            try
            {
                UDPlog = new UDPlogger(Host);
                UDPlog.MessageReceived += UDPlogger_MessageReceived;

                // Listen runs in the background; its failures set Failed but cannot fail the
                // launch that has already gone ahead.
                Task.Run(async () =>
                {
                    try
                    {
                        await UDPlog.Listen();
                }
                catch (Exception ex)
                {
                    module.log.Error("An error occurred while starting the UDP logger listener.");
                    module.log.WriteException(ex);
                    State = ApplicationState.Failed;
                }
                });

                module.log.Debug($"UDP logger listener started on {UDPlog.ListeningIP}:{UDPlog.ListeningPort}");
            }
            catch
            {
                // Constructor failures mark Failed and rethrow up through SetupProcess to Start's
                // catch.
                State = ApplicationState.Failed;
                throw;
            }
        }
        /// <summary>
        /// UDP log lines obey IgnoreSTDOUT just like stdout.
        /// </summary>
        private void UDPlogger_MessageReceived(object? sender, string e)
        {
            if (IgnoreSTDOUT) return;
            HandleOutput(e);
        }

        /// <summary>
        /// Scheduleable plain stop with no restart or sleep.
        /// </summary>
        [ScheduleableTask("Stop the application")]
        public void Stop()
        {
            StopApplication(false, false);
        }

        public override bool SupportsSleep => module.Settings.App.SupportsUniversalSleep;

        /// <summary>
        /// Asks the sleep server to take over; when that fails and it is not active while still
        /// Sleeping, the State drops to Stopped.
        /// </summary>
        private async Task<ActionResult> EnterSleep()
        {
            var res = await SleepServer.Sleep();

            if (!res.Status && !SleepServer.IsActive && State == ApplicationState.Sleeping)
            {
                module.log.Warning($"Sleep: {res.Reason}; the server is stopped instead.");
                State = ApplicationState.Stopped;
            }

            return res;
        }

        /// <summary>
        /// Stopped servers go to sleep at once; Ready ones stop first and HandleApplicationExit
        /// enters sleep once the process exits.
        /// </summary>
        public async Task<ActionResult> Sleep()
        {
            // Calling Sleep without sleep support is a programming error and throws.
            if (!module.Settings.App.SupportsUniversalSleep)
                throw new NotSupportedException();

            if (State == ApplicationState.Sleeping || State == ApplicationState.Preparing)
                return ActionResult.FailureReason("Server is already sleeping or preparing to sleep.");

            // The sleep server needs data from an earlier run before it can stand in.
            if (!SleepServer.IsAvailable)
                return ActionResult.FailureReason("Sleep server is not ready (Has the application been started at least once?)");

            switch (State)
            {
                case ApplicationState.Stopped:
                    State = ApplicationState.Sleeping;
                    return await EnterSleep();
                // Preparing tells the exit handler to sleep instead of restarting.
                case ApplicationState.Ready:
                    State = ApplicationState.Preparing;
                    StopApplication(false, true);
                    return ActionResult.Success;
                // Every other state, such as Starting or Updating, is rejected.
                default:
                    return ActionResult.FailureReason($"The server can only be put to sleep from either the 'Stopped' or 'Ready' states. Current state is {State}");
            }
        }

        /// <summary>
        /// Scheduleable restart: the exit handler sees Restarting and starts again.
        /// </summary>
        [ScheduleableTask("Restart the application")]
        public void Restart()
        {
            StopApplication(true, false);
        }

        /// <summary>
        /// Requests a stop, restart or sleep; the actual exit is finished by HandleApplicationExit.
        /// </summary>
        public void StopApplication(bool andRestart = false, bool andSleep = false)
        {
            // No process but not Stopped (for example mid-update or a failed launch) is finished
            // here without an exit event.
            if (ApplicationProcess == null && State != ApplicationState.Stopped)
            {
                CurrentStartupCancel?.Cancel();
                RCONClient?.Disconnect();

                State = ApplicationState.Stopped;
                CurrentTask?.End(TaskState.Completed);
                CurrentTask = null;

                LastStopTime = DateTime.UtcNow;

                // Restart in this branch starts at once, since no process exit will trigger it.
                if (andRestart)
                    Start();

                return;
            }

            // Stopping an already stopped application does nothing.
            if (State != ApplicationState.Stopped)
            {
                // The state changes before the IsStopping check, so a Restart during a running
                // Stop changes what the exit handler does.
                State = andRestart ? ApplicationState.Restarting : (andSleep ? ApplicationState.Preparing : ApplicationState.Stopping);
                // Reuses a running start task if one exists, otherwise creates a stop task.
                CurrentTask ??= module.taskManager.CreateTask($"{State} {module.Settings.App.DisplayName}...", "", false, true, true);

                var app = ApplicationProcess!;
                var monitored = ToMonitor;
                var supervisor = StopSupervisorFor(app);

                // A stop already under way for this process is not sent a second quit.
                if (supervisor.IsStopping)
                    return;

                // The Windows exit method overrides the general one unless it is None.
                var effectiveExit = (OperatingSystem.IsWindows() && module.Settings.App.ExitMethodWindows != GenericModuleConfig.ExitMethod.None)
                    ? module.Settings.App.ExitMethodWindows
                    : module.Settings.App.ExitMethod;

                // Decided before the supervisor runs, from whether RCON is ready at the moment of
                // the stop request.
                var deferQuitUntilRcon = DeferQuitUntilRcon(effectiveExit, module.Settings.App.AdminMethod, RCONClient != null, RCONClient?.StartupCheck ?? false);

                // The supervisor receives the quit, kill and wait callbacks; its task is not
                // awaited, so this returns at once.
                _ = supervisor.Stop(
                    async () =>
                    {
                        // A deferred quit waits for RCON and sends the exit string over it.
                        if (deferQuitUntilRcon)
                            return await SendExitStringWhenRconReady(app, Regex.Unescape(module.Settings.App.ExitString));

                        try
                        {
                            return SendQuit(effectiveExit, app, monitored);
                        }
                        finally
                        {
                            // RCON is cancelled and disconnected only after the quit was sent, so
                            // an exit string sent over RCON is not cut off first.
                            CurrentStartupCancel?.Cancel();
                            RCONClient?.Disconnect();
                        }
                    },
                    () => KillTree(app, monitored),
                    timeout => WaitForTreeExit(timeout, app, app.MonitoredProcess, monitored));

                // Records when the stop was requested, which Start's restart delay measures from.
                LastStopTime = DateTime.UtcNow;
            }
        }

        // Ties asynchronous stop requests to a single process instance.
        internal ModuleShared.ApplicationStopSupervisor StopSupervisorFor(Process app)
        {
            lock (stopLock)
            {
                // A different process gets a new supervisor; the same process gets the existing
                // one and its IsStopping state.
                if (stopSupervisor == null || stopTarget != app)
                {
                    stopTarget = app;
                    stopSupervisor = new ModuleShared.ApplicationStopSupervisor(module.log);
                }

                return stopSupervisor;
            }
        }

        // Sends a configured exit method. Returns NotSent when the method cannot be applied because
        // the necessary stream or transport is unavailable, letting the caller fall back to a more
        // direct termination - a stop request is never silently consumed.
        internal QuitResult SendQuit(GenericModuleConfig.ExitMethod method, AMPProcess app, Process? monitored)
        {
            // Shared result for methods that need standard input when it is not redirected.
            var unavailable = QuitResult.NotSent($"{method} needs the application's console input, which is not redirected");
            var consoleRedirected = app.StartInfo.RedirectStandardInput;

            switch (method)
            {
                // EndStream closes whichever streams are redirected; NotSent only when neither
                // stdin nor stdout is.
                case GenericModuleConfig.ExitMethod.EndStream:
                    if (!consoleRedirected && !app.StartInfo.RedirectStandardOutput)
                        return QuitResult.NotSent("the application's console streams are not redirected");
                    if (consoleRedirected)
                        app.StandardInput.Close();
                    if (app.StartInfo.RedirectStandardOutput)
                        app.StandardOutput.Close();
                    return QuitResult.Sent;

                // Esc, CtrlC and CtrlD each write one control character to standard input.
                case GenericModuleConfig.ExitMethod.Esc:
                    if (!consoleRedirected) return unavailable;
                    app.StandardInput.Write((char)0x1b);
                    return QuitResult.Sent;

                case GenericModuleConfig.ExitMethod.CtrlC:
                    if (!consoleRedirected)
                        return unavailable;

                    app.StandardInput.Write((char)3);

                    // On Windows a console CTRL+C is sent too.
                    if (OperatingSystem.IsWindows())
                    {
                        app.SendWin32CTRLC();
                    }

                    return QuitResult.Sent;

                case GenericModuleConfig.ExitMethod.CtrlD:
                    if (!consoleRedirected) return unavailable;

                    app.StandardInput.Write((char)4);
                    return QuitResult.Sent;

                // Kill reports Sent after killing the tree directly.
                case GenericModuleConfig.ExitMethod.Kill:
                    KillTree(app, monitored);
                    return QuitResult.Sent;

                // ExitString is unescaped first, so a stored "\n" becomes a real line break;
                // SendLine picks stdin or RCON.
                case GenericModuleConfig.ExitMethod.String:
                    return SendLine(Regex.Unescape(module.Settings.App.ExitString))
                        ? QuitResult.Sent
                        : QuitResult.NotSent("writing the exit command failed");

                case GenericModuleConfig.ExitMethod.WM_CLOSE:
                    // CloseMainWindow returns false when the application has no main window, so
                    // a console application falls back to kill instead of a stop request that
                    // would otherwise doze here indefinitely.
                    return app.CloseMainWindow()
                        ? QuitResult.Sent
                        : QuitResult.NotSent("the application has no main window to close");

                case GenericModuleConfig.ExitMethod.WM_QUIT:
                    if (!OperatingSystem.IsWindows())
                        return QuitResult.NotSent("WM_QUIT is only available on Windows");
                    return WinQuit(app);

                // Writes the raw ExitString, not unescaped, to ExitFile under RootDir; Sent means
                // the file was written.
                case GenericModuleConfig.ExitMethod.WriteToFile:
                    File.WriteAllText(Path.Combine(module.Settings.App.RootDir, module.Settings.App.ExitFile), module.Settings.App.ExitString);
                    return QuitResult.Sent;

                // OS_CLOSE uses the Windows quit attempt or SIGINT elsewhere.
                case GenericModuleConfig.ExitMethod.OS_CLOSE:
                    if (OperatingSystem.IsWindows())
                        return WinQuit(app);

                    SendSignal(GenericModuleConfig.ExitMethod.SIGINT, app, monitored);
                    return QuitResult.Sent;

                // Signals are sent through SendSignal to the tree and the main processes.
                case GenericModuleConfig.ExitMethod.SIGINT:
                case GenericModuleConfig.ExitMethod.SIGTERM:
                case GenericModuleConfig.ExitMethod.SIGKILL:
                    SendSignal(method, app, monitored);
                    return QuitResult.Sent;

                default:
                    // GenericModuleConfig.ExitMethod.None - do nothing.
                    return QuitResult.NotSent($"no exit method is configured ({method})");
            }
        }

        // Decides whether stopping waits for RCON to come up before sending the exit string over it.
        internal static bool DeferQuitUntilRcon(GenericModuleConfig.ExitMethod exitMethod, GenericModuleConfig.AdminMethods adminMethod, bool hasRconClient, bool rconReady)
        {
            // Defers only for the String method, an existing client not yet ready, and a network
            // RCON method; log tailing cannot carry commands.
            var defer = exitMethod == GenericModuleConfig.ExitMethod.String
                && hasRconClient
                && !rconReady
                && adminMethod is GenericModuleConfig.AdminMethods.QuakeRCON
                    or GenericModuleConfig.AdminMethods.GoldSrcRCON
                    or GenericModuleConfig.AdminMethods.SourceRCON
                    or GenericModuleConfig.AdminMethods.TelnetRCON
                    or GenericModuleConfig.AdminMethods.BattlEyeRCON
                    or GenericModuleConfig.AdminMethods.WebRCON;

            return defer;
        }

        /// <summary>
        /// True while a stop, restart or sleep is under way.
        /// </summary>
        private bool IsGoingDown => State is ApplicationState.Stopping or ApplicationState.Restarting or ApplicationState.Preparing;

        /// <summary>
        /// Polls RCON readiness so the exit string can be sent once it connects.
        /// </summary>
        private async Task<QuitResult> SendExitStringWhenRconReady(Process app, string exitString)
        {
            var waited = System.Diagnostics.Stopwatch.StartNew();
            // Polls every 250 ms, up to 60 s (240 polls), and stops early if the stop is no longer
            // wanted or the process exited.
            while (!(RCONClient?.StartupCheck ?? false) && IsGoingDown && !ProcessHasExited(app) && waited.Elapsed < DeferredQuitLimit)
                await Task.Delay(250);

            // A superseded stop or an already exited process needs no quit, so Sent is reported.
            if (!IsGoingDown || ProcessHasExited(app))
                return QuitResult.Sent;

            // Sends the exit string as soon as RCON is ready.
            if (RCONClient?.StartupCheck ?? false)
                return SendLine(exitString) ? QuitResult.Sent : QuitResult.NotSent("writing the exit command over RCON failed");

            return QuitResult.NotSent($"RCON did not become available within {DeferredQuitLimit.TotalSeconds:0} seconds");
        }

        /// <summary>
        /// Windows-only quit: CTRL+C first, closing the main window as the fallback.
        /// </summary>
        [SupportedOSPlatform("windows")]
        private static QuitResult WinQuit(AMPProcess app)
        {
            // NotSent only when both attempts fail.
            if (!app.SendWin32CTRLC() && !app.CloseMainWindow())
                return QuitResult.NotSent("the application has no console to send CTRL+C to and no window to close");

            return QuitResult.Sent;
        }

        /// <summary>
        /// Kills the application tree; on Linux SIGKILL is sent first through kill, then each
        /// process gets Kill(true).
        /// </summary>
        private void KillTree(Process app, Process? monitored)
        {
            if (OperatingSystem.IsLinux())
                SendSignal(GenericModuleConfig.ExitMethod.SIGKILL, app, monitored);

            // The monitored child, the process's own monitored process, then the application
            // itself.
            TerminateProcess(monitored);
            TerminateProcess((app as AMPProcess)?.MonitoredProcess);
            TerminateProcess(app);
        }

        /// <summary>
        /// Waits for each process within one shared timeout and stops at the first one still
        /// running.
        /// </summary>
        private static async Task<bool> WaitForTreeExit(TimeSpan timeout, params Process?[] tree)
        {
            var waited = System.Diagnostics.Stopwatch.StartNew();

            foreach (var proc in tree)
            {
                // The budget shrinks as it goes: with 10 s, a first process taking 7 s leaves 3 s
                // for the rest.
                var remaining = timeout - waited.Elapsed;
                if (!ProcessHasExited(proc) && remaining > TimeSpan.Zero)
                    await AMPProcess.WaitForExitAsync(proc!, (int)remaining.TotalMilliseconds);

                // False as soon as one process survives its wait.
                if (!ProcessHasExited(proc))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Null and processes whose state cannot be read count as exited.
        /// </summary>
        private static bool ProcessHasExited(Process? process)
        {
            if (process == null)
                return true;
            // HasExited throws InvalidOperationException for a Process object without an
            // associated process.
            try { return process.HasExited; } catch (InvalidOperationException) { return true; }
        }

        /// <summary>
        /// Kills a leftover tree and only logs failures at debug level.
        /// </summary>
        private void TerminateProcess(Process? process)
        {
            if (process == null || ProcessHasExited(process))
                return;

            try
            {
                module.log.Debug($"Terminating leftover process {process.Id}.");
                // Kills the whole tree, including child processes.
                process.Kill(true);
            }
            catch (Exception ex)
            {
                module.log.Debug($"Could not terminate leftover process: {ex.Message}");
            }
        }

        /// <summary>
        /// Reads the pid without throwing when the process has no id.
        /// </summary>
        private static bool TryGetProcessId(Process? process, out int pid)
        {
            pid = 0;
            if (process == null)
                return false;
            try
            {
                pid = process.Id;
                return true;
            }
            catch (InvalidOperationException)
            {
                return false; // Process not started or already exited
            }
        }

        /// <summary>
        /// Shorthand that signals the current process and its monitored child.
        /// </summary>
        private void SendSignal(GenericModuleConfig.ExitMethod method) => SendSignal(method, ApplicationProcess!, ToMonitor);

        // Sends a signal to the remaining children and the application process. The tree is
        // terminated before the top process, so the children are still reachable while it is
        // being killed and cannot be missed.
        private void SendSignal(GenericModuleConfig.ExitMethod method, Process? app, Process? monitored)
        {
            try
            {
                // Descendants are signalled first; if that or anything after it throws, the catch
                // falls back to Kill(true).
                KillChildProcesses(method, app, monitored);

                // Kill the app and monitored process for good measure.
                try
                {
                    // The method name becomes the kill option, so "-SIGTERM 1234"; only SIGINT,
                    // SIGTERM and SIGKILL are passed here.
                    if (TryGetProcessId(app, out var appPid))
                        Utilities.RunUtility(Utilities.UnixUtils.Kill, $"-{method} {appPid}");

                    if (TryGetProcessId(monitored, out var monitoredPid))
                        Utilities.RunUtility(Utilities.UnixUtils.Kill, $"-{method} {monitoredPid}");
                }
                catch (Exception ex)
                {
                    module.log.Debug("Error sending signal to the application process.");
                    module.log.WriteException(ex);
                }
            }
            catch (Exception ex)
            {
                // Last resort when the whole signalling step failed.
                module.log.Debug("Error sending signal to process tree.");
                module.log.WriteException(ex);

                // Last resort – kill the process directly.
                try
                {
                    if (monitored?.HasExited == false)
                        monitored.Kill(true);
                }
                catch { }

                try
                {
                    if (app?.HasExited == false)
                        app.Kill(true);
                }
                catch { }
            }
        }

        /// <summary>
        /// Signals each descendant of the monitored child and the app, once per pid, in collection
        /// order.
        /// </summary>
        private void KillChildProcesses(GenericModuleConfig.ExitMethod method, Process? app, Process? monitored)
        {
            var descendants = new List<Process>();

            // Deepest processes first - the polite stop method can still reach them through their parents.
            CollectDescendants(monitored, descendants);
            if (monitored != null)
                descendants.Add(monitored);

            CollectDescendants(app, descendants);

            // Pids already signalled are skipped, since the monitored child can also show up among
            // the app's descendants.
            var signalled = new HashSet<int>();
            foreach (var proc in descendants)
            {
                if (!TryGetProcessId(proc, out var pid) || !signalled.Add(pid))
                    continue;

                try
                {
                    Utilities.RunUtility(Utilities.UnixUtils.Kill, $"-{method} {pid}");
                }
                catch (Exception ex)
                {
                    module.log.Debug($"Error sending signal to process {pid}");
                    module.log.WriteException(ex);
                }

                // Pauses a second after each process, so five descendants delay the stop by about
                // five seconds.
                Thread.Sleep(1000);
            }
        }

        // Walks the whole descendant tree.
        private void CollectDescendants(Process? process, List<Process> into)
        {
            // A process without an id has no children to collect.
            if (!TryGetProcessId(process, out _))
                return;

            try
            {
                // Flatten over GetChildren walks all levels, not only direct children.
                into.AddRange(process!.GetChildren().Flatten(p => p.GetChildren()));
            }
            catch (Exception ex)
            {
                module.log.Debug("Error enumerating child processes.");
                module.log.WriteException(ex);
            }
        }

        /// <summary>
        /// Immediate kill without a polite quit; the exit handler finishes the stop unless there is
        /// no process.
        /// </summary>
        public void Kill()
        {
            // Does nothing when already stopped.
            if (State != ApplicationState.Stopped)
            {
                CurrentStartupCancel?.Cancel();
                RCONClient?.Disconnect();

                State = ApplicationState.Stopping;
                // On Linux SIGKILL goes to the tree through kill before Kill(true).
                if (OperatingSystem.IsLinux())
                    SendSignal(GenericModuleConfig.ExitMethod.SIGKILL);

                try
                {
                    ApplicationProcess?.Kill(true);
                }
                catch { }
                // Without a process no exit event will arrive, so Stopped is set here.
                if(ApplicationProcess == null)
                {
                    State = ApplicationState.Stopped;
                }
                
                IsQuiesced = false;
            }
        }

        /// <summary>
        /// Configured user limit.
        /// </summary>
        public int MaxUsers => module.Settings.App.MaxUsers;
        bool IHasSimpleUserList.HasJoinTracking => IsUsableRegex(module.Settings.Console.UserJoinRegex);
        /// <summary>
        /// Blank patterns and "^$" count as disabled; "^$" could only match empty lines, which
        /// HandleOutput drops.
        /// </summary>
        private static bool IsUsableRegex(string? pattern)
        {
            if (String.IsNullOrWhiteSpace(pattern))
                return false;

            // Surrounding whitespace is ignored, so " ^$ " is disabled too.
            return pattern.Trim() != "^$";
        }
        /// <summary>
        /// Static predicates referenced by the ScheduleableEvent attributes to say whether each
        /// event can fire for an instance.
        /// </summary>
        public static bool HasJoinTracking(object instance) => instance is GenericApp a && IsUsableRegex(a.module.Settings.Console.UserJoinRegex);
        public static bool HasLeaveTracking(object instance) => instance is GenericApp a && IsUsableRegex(a.module.Settings.Console.UserLeaveRegex);
        public static bool HasChatTracking(object instance) => instance is GenericApp a && IsUsableRegex(a.module.Settings.Console.UserChatRegex);
        /// <summary>
        /// STDIO depends on the writeable setting, the listed methods can never write, and all
        /// others are network RCON clients that can.
        /// </summary>
        public static bool ConsoleIsWriteable(GenericModuleConfig.AdminMethods adminMethod, bool hasWriteableConsole) => adminMethod switch
        {
            GenericModuleConfig.AdminMethods.STDIO           => hasWriteableConsole,
            GenericModuleConfig.AdminMethods.PinballWizard   => false,
            GenericModuleConfig.AdminMethods.TailLogFile     => false,
            GenericModuleConfig.AdminMethods.AMP_GSIO
            or GenericModuleConfig.AdminMethods.FIFO         => false,
            _                                                => true,
        };

        /// <summary>
        /// Writeability depends on the admin method, not only on the console setting.
        /// </summary>
        bool IHasWriteableConsole.HasWriteableConsole => ConsoleIsWriteable(module.Settings.App.AdminMethod, module.Settings.App.HasWriteableConsole);
        /// <summary>
        /// Static predicate used by the WriteLine task attribute.
        /// </summary>
        public static bool HasWriteableConsole(object instance) => instance is IHasWriteableConsole a && a.HasWriteableConsole;

        public string ApplicationName => module.Settings.App.DisplayName;

        public string ModuleName => "Generic Module";

        /// <summary>
        /// Scheduleable wrapper that discards whether the send worked.
        /// </summary>
        [ScheduleableTask("Send a command to rcon/console", "Application", null, false, false, nameof(IHasWriteableConsole.HasWriteableConsole))]
        public void WriteLine(string message)
        {
            SendLine(message);
        }

        /// <summary>
        /// Sends one line by the configured admin method and reports whether it was delivered.
        /// </summary>
        private bool SendLine(string message)
        {
            // Nothing is sent while stopped or without a process, even over RCON.
            if (State == ApplicationState.Stopped || ApplicationProcess == null)
                return false;

            // Log tailing and PinballWizard cannot carry commands.
            switch (module.Settings.App.AdminMethod)
            {
                case GenericModuleConfig.AdminMethods.PinballWizard:
                case GenericModuleConfig.AdminMethods.TailLogFile:
                    return false;

                // STDIO needs redirected input, and each line is flushed at once.
                case GenericModuleConfig.AdminMethods.STDIO:
                    if (!ApplicationProcess.StartInfo.RedirectStandardInput)
                    {
                        module.log.Error($"Tried to send to STDIO on a process that does not receive console input.");
                        return false;
                    }

                    try
                    {
                        ApplicationProcess.StandardInput.WriteLine(message);
                        ApplicationProcess.StandardInput.Flush();
                        break;
                    }
                    catch (Exception ex)
                    {
                        module.log.Error($"Failed to write to process standard input.");
                        module.log.WriteException(ex);
                        return false;
                    }
                // All remaining methods use the RCON client, which must exist and be connected.
                default:
                    if (RCONClient == null)
                    {
                        module.log.Error($"RCONClient isn't set up!");
                        return false;
                    }

                    if (!RCONClient.Connected)
                    {
                        module.log.Error($"RCON is not connected, so the command could not be sent.");
                        return false;
                    }

                    module.log.Debug($"Sending RCON command: {message}");

                    try
                    {
                        // UnwrapTask blocks until the RCON send finishes.
                        RCONClient.SendMessage(message).UnwrapTask();
                        break;
                    }
                    catch (Exception ex)
                    {
                        module.log.Error($"Failed to send RCON command.");
                        module.log.WriteException(ex);
                        return false;
                    }
            }

            return true;
        }

        /// <summary>
        /// Users currently tracked; joins, leaves and the Steam query keep it up to date, and exits
        /// clear it.
        /// </summary>
        public List<SimpleUser> Users { get; private set; }
        /// <summary>
        /// A user has joined the server.
        /// </summary>
        [ScheduleableEvent("A user joins the server", typeof(GenericApp), nameof(HasJoinTracking))]
        public event EventHandler<UserEventArgs>? UserJoins;

        /// <summary>
        /// A user has left the server.
        /// </summary>
        [ScheduleableEvent("A user leaves the server", typeof(GenericApp), nameof(HasLeaveTracking))]
        public event EventHandler<UserEventArgs>? UserLeaves;

        /// <summary>
        /// First user joined the server.
        /// </summary>
        [ScheduleableEvent("The first user joins the server", typeof(GenericApp), nameof(HasJoinTracking))]
        public event EventHandler<UserEventArgs>? FirstUserJoins;

        /// <summary>
        /// Last user has left the server.
        /// </summary>
        [ScheduleableEvent("The last user leaves the server", typeof(GenericApp), nameof(HasLeaveTracking))]
        public event EventHandler<UserEventArgs>? LastUserLeaves;

        /// <summary>
        /// Player has chatted in server.
        /// </summary>
        [ScheduleableEvent("A user sends a chat message", typeof(GenericApp), nameof(HasChatTracking))]
        public event EventHandler<UserChatEventArgs>? PlayerChats;

        /// <summary>
        /// Published when any of the Server Information changes on this server.
        /// </summary>
        [ScheduleableEvent(description: "The server publishes new user information")]
        public event EventHandler<ServerInfoEventArgs>? ServerInfoPublished;

        /// <summary>
        /// Runs one update or pre-start stage on a templated copy, after checking its condition.
        /// </summary>
        public async Task<ActionResult> PerformUpdateStage(GenericModuleConfig.UpdateSourceInfo Stage, bool SuppressStateChange = false)
        {
            // A clone is templated, so the stored stage keeps its placeholders for the next run.
            GenericModuleConfig.UpdateSourceInfo source = Stage.Clone();
            source.UpdateSourceData = module.Settings.App.GetTemplatedValue(source.UpdateSourceData, module.platform.OS, module.Info);
            source.UpdateSourceArgs = module.Settings.App.GetTemplatedValue(source.UpdateSourceArgs, module.platform.OS, module.Info);
            source.UpdateSourceVersion = module.Settings.App.GetTemplatedValue(source.UpdateSourceVersion, module.platform.OS, module.Info);
            source.UpdateSourceTarget = module.Settings.App.GetTemplatedValue(source.UpdateSourceTarget, module.platform.OS, module.Info);

            // A missing backing store stops all stages.
            if (module.Backing == null)
                return ActionResult.FailureReason("DEVELOPER ATTENTION: Backing store is missing.");

            // A stage with a condition runs only when that setting exists and equals the condition
            // value exactly.
            if (!String.IsNullOrWhiteSpace(source.UpdateSourceConditionSetting))
            {
                if (!module.Backing.ContainsKey(source.UpdateSourceConditionSetting!) || module.Backing[source.UpdateSourceConditionSetting!] != source.UpdateSourceConditionValue)
                {
                    module.log.Debug($"Skipping update stage {source.UpdateStageName} because condition {source.UpdateSourceConditionSetting} is not met.");
                    return ActionResult.Success;
                }
            }

            module.log.Debug($"Running update/pre-start stage {source}");

            // WaitForStartupComplete keeps the current state, since it waits for Ready.
            if (source.UpdateSource != GenericModuleConfig.UpdateSteps.WaitForStartupComplete && !SuppressStateChange)
                State = ApplicationState.Updating;

            switch (source.UpdateSource)
            {
                case GenericModuleConfig.UpdateSteps.None:
                    return ActionResult.Success;

                // Copies UpdateSourceArgs to UpdateSourceData when overwriting is allowed or the
                // destination is missing.
                case GenericModuleConfig.UpdateSteps.CopyFilePath:
                    if (source.OverwriteExistingFiles || !File.Exists(source.UpdateSourceData))
                    {
                        if (!File.Exists(source.UpdateSourceArgs))
                            return ActionResult.FailureReason($"${source.UpdateSourceArgs} does not exist.");

                        File.Copy(source.UpdateSourceArgs!, source.UpdateSourceData!, true);
                    }

                    // Only the destination's file name is passed on, which ExtractArchive turns
                    // into a full path with Path.GetFullPath.
                    if (source.UnzipUpdateSource)
                        return await ExtractArchive(source, Path.GetFileName(source.UpdateSourceData!));
                    return ActionResult.Success;

                // Moves Args onto Data, deleting an existing destination first when overwriting.
                case GenericModuleConfig.UpdateSteps.MoveFile:
                    if (source.OverwriteExistingFiles || !File.Exists(source.UpdateSourceData))
                    {
                        if (File.Exists(source.UpdateSourceData))
                            File.Delete(source.UpdateSourceData);

                        File.Move(source.UpdateSourceArgs!, source.UpdateSourceData!);
                    }
                    return ActionResult.Success;

                // Downloads the URL in UpdateSourceData, see DownloadAndUnpack.
                case GenericModuleConfig.UpdateSteps.FetchURL:
                    return await DownloadAndUnpack(source);

                // Installs or updates through the Steam helper.
                case GenericModuleConfig.UpdateSteps.SteamCMD:
                    {
                        if (module.Steam == null)
                        {
                            module.log.Error($"Steam helper is not available, cannot perform update.");
                            return ActionResult.FailureReason("Steam helper not available");
                        }

                        // SteamCMD always sets Installing, even when state changes are suppressed.
                        State = ApplicationState.Installing;

                        // UpdateSourceData must hold the app id.
                        if (!int.TryParse(source.UpdateSourceData, out var steamAppId))
                            return ActionResult.Failure;

                        // UpdateSourceArgs may give a separate client app id; blank reuses the app
                        // id, and text that is not a number fails.
                        int steamClientAppId = steamAppId;
                        if (!String.IsNullOrWhiteSpace(source.UpdateSourceArgs))
                            if (!int.TryParse(source.UpdateSourceArgs, out steamClientAppId))
                                return ActionResult.Failure;

                        // UpdateSourceExtra gives an optional mod name.
                        string? modName = !String.IsNullOrWhiteSpace(source.UpdateSourceExtra) ? source.UpdateSourceExtra : null;

                        // Workshop downloads go to the store location looked up for
                        // "SteamWorkshop".
                        module.Steam.SteamWorkshopInstallDir = ResolveStoreDownloadLocation("SteamWorkshop");
                        module.Steam.InstallDir = module.Settings.App.GetTemplatedValue(source.UpdateSourceTarget, module.platform.OS);
                        module.Steam.ForceWindowsDownload = source.ForceDownloadPlatform == SupportedOS.Windows;
                        // Setting False gives workshop login only, True anonymous only, and any
                        // other value enables both.
                        module.Steam.CurrentApp = new()
                        {
                            AnonymousLogin = module.Settings.App.SteamUpdateAnonymousLogin != GenericModuleConfig.SteamUpdateAnonymousLogin.False,
                            WorkshopLogin = module.Settings.App.SteamUpdateAnonymousLogin != GenericModuleConfig.SteamUpdateAnonymousLogin.True,
                            ID = steamAppId,
                            Srcds = false,
                            SteamCMD = true,
                            ClientAppID = steamClientAppId,
                            ModName = modName,
                            Depots = module.GetSteamDepots(source),
                            Server = module.Settings.App.DisplayName,
                            Args = string.Empty,
                            BetaTag = module.Settings.App.GetTemplatedValue(source.UpdateSourceVersion, module.platform.OS)!
                        };

                        // The install task is awaited, and the task itself is returned as the
                        // result.
                        var task = module.Steam.UpdateAndInstallApplication(module.Settings.App.DisplayName, module.Settings.App.GetTemplatedValue(source.UpdateSourceVersion, module.platform.OS)!);
                        await task.WaitForCompletionAsync();
                        return task;
                    }
                // Runs a tool, see RunUpdateExecutable.
                case GenericModuleConfig.UpdateSteps.Executable:
                    return RunUpdateExecutable(source);

                // Fetches a release file through a FetchURL stage.
                case GenericModuleConfig.UpdateSteps.GithubRelease:
                    return await DownloadGithubRelease(source);

                // Takes the download URL from a JSON document.
                case GenericModuleConfig.UpdateSteps.FetchURLfromJQ:
                    return await DownloadFromJQ(source);

                // chmod +x on UpdateSourceArgs, run from RootDir; Linux only.
                case GenericModuleConfig.UpdateSteps.SetExecutableFlag:
                    if (OperatingSystem.IsLinux())
                    {
                        var chmodRes = await Utilities.RunUtilityAsync(Utilities.UnixUtils.Chmod, $"+x \"{source.UpdateSourceArgs}\"", module.Settings.App.RootDir);
                        return chmodRes == 0 ? ActionResult.Success : ActionResult.FailureReason($"chmod returned code {chmodRes}");
                    }
                    return ActionResult.FailureReason("Not supported on this platform.");
                // Creates a link named UpdateSourceData pointing to UpdateSourceArgs, skipped when
                // a directory of that name already exists under RootDir.
                case GenericModuleConfig.UpdateSteps.CreateSymlink:
                    if (OperatingSystem.IsLinux())
                    {
                        var exists = Directory.Exists(Path.Combine(module.Settings.App.RootDir, source.UpdateSourceData));
                        if (exists)
                            return ActionResult.Success;
                        var lnRes = await Utilities.RunUtilityAsync(Utilities.UnixUtils.LN, $"-s \"{source.UpdateSourceArgs}\" \"{source.UpdateSourceData}\"", module.Settings.App.RootDir);
                        return lnRes == 0 ? ActionResult.Success : ActionResult.FailureReason($"ln returned code {lnRes}");
                    }
                    return ActionResult.FailureReason("Not supported on this platform.");
                // Clones or pulls a repository and waits until that finishes.
                case GenericModuleConfig.UpdateSteps.GitRepo:
                    var gitTask = ClonePullGitRepo(source);
                    await gitTask.WaitForCompletionAsync();
                    return gitTask;
                // Writes UpdateSourceData into the file named by UpdateSourceArgs unless it exists
                // and overwriting is off.
                case GenericModuleConfig.UpdateSteps.CreateFile:
                    if (source.OverwriteExistingFiles || !File.Exists(source.UpdateSourceArgs))
                        await File.WriteAllTextAsync(source.UpdateSourceArgs!, source.UpdateSourceData!);
                    return ActionResult.Success;
                // CreateDirectory also succeeds when the directory already exists.
                case GenericModuleConfig.UpdateSteps.CreateDirectory:
                    Directory.CreateDirectory(source.UpdateSourceArgs!);
                    return ActionResult.Success;
                // Extracts the archive named by UpdateSourceData.
                case GenericModuleConfig.UpdateSteps.ExtractArchive:
                    return await ExtractArchive(source, Path.GetFileName(source.UpdateSourceData!));
                // Stops the application and waits until it is Stopped or Failed.
                case GenericModuleConfig.UpdateSteps.ShutdownApplication:
                    Stop();
                    await WaitForStateAsync(ApplicationState.Stopped, ApplicationState.Failed);
                    return ActionResult.Success;
                // A plugin-provided update provider handles the whole update.
                case GenericModuleConfig.UpdateSteps.DelegateToPlugin:
                    if (UpdateProvider != null)
                        return UpdateProvider.Update(module.Backing, module.Settings);
                    return ActionResult.FailureReason($"No update provider (IUpdateProvider) was registered by any plugin, but DelegateToPlugin it was selected as an update stage.");
                // Setting the skip flag keeps this start from being sent back into Update while
                // the first install has not finished.
                case GenericModuleConfig.UpdateSteps.StartApplication:
                    IgnoreUpdateStageInstallCheck = true;
                    return DoAppStartup(true);
                // Waits UpdateSourceArgs seconds; text that is not a number means no pause.
                case GenericModuleConfig.UpdateSteps.Pause:
                    if (int.TryParse(source.UpdateSourceArgs, out var pauseSeconds))
                        await Task.Delay(TimeSpan.FromSeconds(pauseSeconds));
                    return ActionResult.Success;
                // Immediate ready mode waits a fixed 5 s, since no ready signal will arrive.
                case GenericModuleConfig.UpdateSteps.WaitForStartupComplete:
                    if (module.Settings.App.ApplicationReadyMode == GenericModuleConfig.ReadyIndicator.Immediate)
                        await Task.Delay(5000);
                    else
                        await WaitForStateAsync(ApplicationState.Ready);

                    return ActionResult.Success;
                // Sends a console command through WriteLine, ignoring whether it was delivered.
                case GenericModuleConfig.UpdateSteps.RunConsoleCommand:
                    WriteLine(source.UpdateSourceArgs);
                    return ActionResult.Success;
                // Runs UpdateSourceArgs with bash -c in double quotes from RootDir; exit code 0 is
                // success.
                case GenericModuleConfig.UpdateSteps.Bash:
                    if (OperatingSystem.IsLinux())
                    {
                        var res = await Utilities.RunUtilityAsync(Utilities.UnixUtils.Bash, $"-c \"{source.UpdateSourceArgs}\"", module.Settings.App.RootDir);
                        return res == 0 ? ActionResult.Success : ActionResult.FailureReason($"bash returned code {res}");
                    }
                    return ActionResult.FailureReason("Not supported on this platform.");
                // Windows only; the command runs with no profile loaded and execution policy
                // bypassed.
                case GenericModuleConfig.UpdateSteps.PowerShell:
                    if (OperatingSystem.IsWindows())
                    {
                        var res = await Utilities.RunUtilityAsync("powershell.exe", $"-NoProfile -ExecutionPolicy Bypass -Command \"{source.UpdateSourceArgs}\"", module.Settings.App.RootDir);
                        return res == 0 ? ActionResult.Success : ActionResult.FailureReason($"powershell returned code {res}");
                    }
                    return ActionResult.FailureReason("Not supported on this platform.");
                // Runs the command through cmd /C on Windows.
                case GenericModuleConfig.UpdateSteps.CMD:
                    if (OperatingSystem.IsWindows())
                    {
                        var res = await Utilities.RunUtilityAsync("cmd.exe", $"/C \"{source.UpdateSourceArgs}\"", module.Settings.App.RootDir);
                        return res == 0 ? ActionResult.Success : ActionResult.FailureReason($"cmd returned code {res}");
                    }
                    return ActionResult.FailureReason("Not supported on this platform.");
                // Initialises a 32-bit Wine prefix at RootDir followed by ".wine".
                case GenericModuleConfig.UpdateSteps.Wine32:
                    if (OperatingSystem.IsLinux())
                    {
                        var res = await Utilities.RunUtilityAsync(Utilities.UnixUtils.Bash, $"-c 'WINEPREFIX=\"{module.Settings.App.RootDir}.wine\" WINEARCH=win32 WINEDEBUG=-all /usr/bin/wineboot --init --update'", module.Settings.App.RootDir);
                        return res == 0 ? ActionResult.Success : ActionResult.FailureReason($"wine returned code {res}"); ;
                    }
                    return ActionResult.FailureReason("Not supported on this platform.");
                case GenericModuleConfig.UpdateSteps.Wine64:
                    if (OperatingSystem.IsLinux())
                    {
                        var res = await Utilities.RunUtilityAsync(Utilities.UnixUtils.Bash, $"-c 'WINEPREFIX=\"{module.Settings.App.RootDir}.wine\" WINEARCH=win64 WINEDEBUG=-all /usr/bin/wineboot --init --update'", module.Settings.App.RootDir);
                        return res == 0 ? ActionResult.Success : ActionResult.FailureReason($"wine returned code {res}");
                    }
                    return ActionResult.FailureReason("Not supported on this platform.");
                // Sets up a compatibility layer under RootDir: creates directories, copies the
                // client libraries, clears old data, downloads and unpacks the latest release,
                // then runs one initialisation.
                case GenericModuleConfig.UpdateSteps.Proton:
                    if (OperatingSystem.IsLinux())
                    {
                        // The final braced group ends with exit 0, so the initialisation run
                        // cannot fail the stage.
                        string cmd =
                            // create all working directories
                            $"-c 'mkdir -p \"{module.Settings.App.RootDir}.proton/compatdata\" " +
                            $"\"{module.Settings.App.RootDir}.steam/steam\" " +
                            $"\"{module.Settings.App.RootDir}.steam/sdk32\" " +
                            $"\"{module.Settings.App.RootDir}.steam/sdk64\" && " +

                            // copy steam client files to .steam for compatibility
                            $"\\cp -f \"{module.Settings.App.RootDir}linux32/steamclient.so\" " +
                            $"\"{module.Settings.App.RootDir}.steam/sdk32/\" && " +
                            $"\\cp -f \"{module.Settings.App.RootDir}linux64/steamclient.so\" " +
                            $"\"{module.Settings.App.RootDir}.steam/sdk64/\" && " +

                            // clean any older prefix
                            $"rm -rf \"{module.Settings.App.RootDir}.proton/compatdata/\"* >/dev/null 2>&1 && " +

                            // latest Proton fetch + unpack
                            $"wget -q \"$(wget -qO- https://api.github.com/repos/GloriousEggroll/proton-ge-custom/releases/latest | grep browser_download_url | cut -d\\\" -f4 | grep .tar.gz)\" && " +
                            $"tar -xzf GE-Proton*.tar.gz -C \"{module.Settings.App.RootDir}.proton\" --strip-components=1 ; " +
                            $"rm GE-Proton*.* && " +

                            // silent run (one-time init)
                            $"{{ STEAM_COMPAT_DATA_PATH=\"{module.Settings.App.RootDir}.proton/compatdata\" " +
                            $"STEAM_COMPAT_CLIENT_INSTALL_PATH=\"{module.Settings.App.RootDir}.steam/steam\" {module.Settings.App.RootDir}.proton/proton PROTON_LOG=1 >/dev/null 2>&1; exit 0; }}'";

                        // The script runs from RootDir, so the archive lands there before
                        // extraction.
                        var res = await Utilities.RunUtilityAsync(Utilities.UnixUtils.Bash, cmd, module.Settings.App.RootDir);

                        return res == 0 ? ActionResult.Success : ActionResult.FailureReason($"proton returned code {res}");
                    }
                    return ActionResult.FailureReason("Not supported on this platform.");
            }

            // Step values not listed here count as success.
            return ActionResult.Success;
        }
        /// <summary>
        /// Clones or pulls a git repo
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        private RunningTask ClonePullGitRepo(GenericModuleConfig.UpdateSourceInfo source)
        {
            // Both the target directory and the repository address are required.
            if (string.IsNullOrWhiteSpace(source.UpdateSourceTarget) || string.IsNullOrWhiteSpace(source.UpdateSourceData))
                return RunningTask.FailureReason("Target and Data must be set for GitRepo update steps.");

            // git must be on the PATH.
            var gitPath = OperatingSystem.IsWindows() ? Utilities.GetEnvPathContaining("git.exe") : Utilities.GetEnvPathContaining("git");

            if (gitPath == null)
                return RunningTask.FailureReason("'git' is not installed, but it is required by the current update stage.", "https://support.example/t/dependencies-git/1803?utm_source=ampmodal&utm_content=generic", "Support Article: AMP Depdencencies - Git");

            // The repository lives under BaseDirectory; the clone runs from the parent of that
            // path.
            var repoDir = Path.Combine(module.Settings.App.BaseDirectory, source.UpdateSourceTarget!);
            var repoDirParent = new DirectoryInfo(repoDir).Parent!.FullName;
            // An existing .git folder means pull; otherwise clone.
            if (Directory.Exists(Path.Combine(repoDir, ".git")))
            {
                return module.taskManager.CreateTask("Updating " + module.Settings.App.DisplayName).Run(t =>
                {
                    module.log.Debug($"Updating {module.Settings.App.DisplayName}");
                    // Git output appears in the console under the "Git" label.
                    var task = Utilities.RunUtility(gitPath!, "pull", repoDir, onProcessOutput: s => InjectOutput("Git", s));
                    if (task != 0)
                    {
                        module.log.Error($"Failed to update {module.Settings.App.DisplayName}");
                        t.End(TaskState.Failed, $"git pull returned code {task}");
                    }
                    t.End(TaskState.Completed);
                });
            }
            else
            {
                return module.taskManager.CreateTask("Cloning " + module.Settings.App.DisplayName).Run(t =>
                {
                    module.log.Debug($"Cloning {module.Settings.App.DisplayName}");
                    // Clones UpdateSourceData into UpdateSourceTarget from the parent directory.
                    var task = Utilities.RunUtility(gitPath!, "clone " + source.UpdateSourceData + " " + source.UpdateSourceTarget, repoDirParent, onProcessOutput: s => InjectOutput("Git", s));
                    if (task != 0)
                    {
                        module.log.Error($"Failed to clone {module.Settings.App.DisplayName}");
                        t.End(TaskState.Failed, $"git clone returned code {task}");
                    }
                    t.End(TaskState.Completed);
                });
            }
        }
        /// <summary>
        /// Fetches JSON, picks a URL with a JSONPath expression, then downloads it through
        /// FetchURL.
        /// </summary>
        private async Task<ActionResult> DownloadFromJQ(GenericModuleConfig.UpdateSourceInfo Source)
        {
            // Sources naming redm or fivem are refused when commercial usage is allowed and not
            // bypassed.
            if ((module.Info.CommercialUsageAllowed && !module.Info.CommercialUsageBypass) && (Source.UpdateSourceData?.IndexOf("redm", StringComparison.OrdinalIgnoreCase) >= 0 || Source.UpdateSourceData?.IndexOf("fivem", StringComparison.OrdinalIgnoreCase) >= 0))
            {
                return ActionResult.FailureReason("This update source is not permitted for commercial usage due to license restrictions.");
            }

            // Fetched with the shared client and its headers.
            var json = await GithubClient.GetStringAsync(Source.UpdateSourceData!);
            // A blank body fails before parsing.
            if (json.Trim().Length == 0)
                return ActionResult.FailureReason($"Got an empty response from {Source.UpdateSourceData}");

            // Check if we got JSON at all first
            if (!TryParseJson(json, out JObject? jObject))
                return ActionResult.FailureReason($"Failed to parse JSON data from {Source.UpdateSourceData}");

            // Transform JSON with JPath
            var result = jObject!.SelectTokens(Source.UpdateSourceArgs!).Select(t => t.Value<string>()).LastOrDefault();

            // SelectTokens returns every match and the last one wins, e.g. three assets give the
            // third URL.
            if(string.IsNullOrWhiteSpace(result))
            {
                return ActionResult.FailureReason($"Unable to determine an update URI with the supplied JPath. No result was found in the source data.");
            }

            // The chained download keeps the unzip, overwrite, target and delete options of this
            // stage.
            GenericModuleConfig.UpdateSourceInfo fetchUrlInfo = new()
            {
                UpdateSource = GenericModuleConfig.UpdateSteps.FetchURL,
                UnzipUpdateSource = Source.UnzipUpdateSource,
                OverwriteExistingFiles = Source.OverwriteExistingFiles,
                UpdateSourceData = result,
                UpdateSourceTarget = Source.UpdateSourceTarget,
                DeleteAfterExtract = Source.DeleteAfterExtract
            };

            // Runs through PerformUpdateStage, so the state becomes Updating again.
            return await PerformUpdateStage(fetchUrlInfo);
        }

        /// <summary>
        /// Chain-loads a DownloadFromURL (FetchURL) task with the URL of the latest release
        /// </summary>
        /// <param name="Source"></param>
        /// <returns></returns>
        private async Task<ActionResult> DownloadGithubRelease(GenericModuleConfig.UpdateSourceInfo Source)
        {
            // UpdateSourceArgs is the repository, UpdateSourceData the file name and
            // UpdateSourceVersion an optional version.
            var downloadUrl = await GetLatestGithubReleaseUrl(Source.UpdateSourceArgs!, Source.UpdateSourceData!, Source.UpdateSourceVersion);

            // No URL found fails the stage.
            if (downloadUrl == null)
                return ActionResult.FailureReason($"Could not determine Github Release URL for {Source}");

            GenericModuleConfig.UpdateSourceInfo fetchUrlInfo = new()
            {
                UpdateSource = GenericModuleConfig.UpdateSteps.FetchURL,
                UnzipUpdateSource = Source.UnzipUpdateSource,
                OverwriteExistingFiles = Source.OverwriteExistingFiles,
                UpdateSourceData = downloadUrl,
                UpdateSourceTarget = Source.UpdateSourceTarget,
                DeleteAfterExtract = Source.DeleteAfterExtract
            };

            return await PerformUpdateStage(fetchUrlInfo);
        }

        /// <summary>
        /// One client shared by every instance for the JSON and release fetches.
        /// </summary>
        private static readonly HttpClient GithubClient = new();

        /// <summary>
        /// JObject.Parse also throws for a top-level array, so only JSON objects succeed.
        /// </summary>
        internal static bool TryParseJson(string json, out JObject? result)
        {
            try
            {
                result = JObject.Parse(json);
                return true;
            }
            catch
            {
                result = null;
                return false;
            }
        }

        /// <summary>
        /// Resolves a release download URL, asking the releases API only when needed.
        /// </summary>
        private async Task<string?> GetLatestGithubReleaseUrl(string repo, string filename, string? version = null)
        {
            // With both file name and version the URL is built directly, with no API call.
            if (!String.IsNullOrWhiteSpace(filename) && !String.IsNullOrWhiteSpace(version))
                return $"https://github.com/{repo}/releases/download/{version}/{filename}";

            // A blank version asks for the latest release.
            if (String.IsNullOrWhiteSpace(version))
                version = "latest";

            var url = $"https://api.github.com/repos/{repo}/releases/{version}";

            module.log.Debug($"Fetching repo metadata from {url}...");
            var response = await GithubClient.GetStringAsync(url);

            // Only the tag and asset URLs are read.
            var release = JsonConvert.DeserializeObject<GithubRelease>(response);

            if(release?.Assets == null)
                return null;
            
            // Without a file name the first asset is used; with one, the URL is built from the
            // release tag.
            return String.IsNullOrEmpty(filename) ? release?.Assets.FirstOrDefault()?.BrowserDownloadURL : $"https://github.com/{repo}/releases/download/{release!.TagName}/{filename}";
        }

        /// <summary>
        /// Starts all update stages in the background and returns their parent task immediately.
        /// </summary>
        [ScheduleableTask("Update the application")]
        public RunningTask Update()
        {
            // Missing settings data fails before the semaphore is taken.
            if (module.DynamicSettingSpecs == null)
                return RunningTask.FailureReason("Malformed Data: Settings Manifest is invalid.");

            if (module.Settings.App.UpdateSources == null)
                return RunningTask.FailureReason("Malformed Data: App update sources is invalid.");

            // Same required-setting check as Start.
            var missingRequiredSettings = module.DynamicSettingSpecs.Where(d => d.Required && String.IsNullOrWhiteSpace(module.Settings.App.AppSettings.ValueOrDefault(d.FieldName)?.ToString()));

            if (missingRequiredSettings.Any())
                return RunningTask.FailureReason($"The following settings have no value, but are required for this application: {string.Join(",", missingRequiredSettings.Select(m => m.DisplayName))}. Please fill in these settings before starting the server.", module.Settings.Meta.ExtraSetupStepsURI);

            //prevent multiple updates from occurring at the same time.
            if (!UpdateBusySemaphore.Wait(0))
                return RunningTask.FailureReason("An update is already in progress.");

            //if there is only 1 step that isnt a fast stage it shouldnt go to the store
            var isFastUpdate = module.Settings.App.UpdateSources.Count(s => !s.IsFastStage) < 2;
            // Fewer than two non-fast stages counts as a fast update: three stages with two fast
            // ones is fast.
            var MultiUpdateTask = module.taskManager.CreateTask("Running Update Tasks", "", isFastUpdate: isFastUpdate);
            MultiUpdateTask.FastDismiss = true;

            // The semaphore is released in this task's finally, so every path out of it frees the
            // lock.
            Task.Run(async () =>
            {

                try
                {

                    int steps = 0;
                    bool failedUpdate = false;
                    string? failureReason = null;
                    // Stages run in order.
                    foreach (var stage in module.Settings.App.UpdateSources)
                    {
                        //let other processes complete before we move to next step.
                        await Task.Delay(500);
                        steps++;
                        // Progress is set before a stage runs: stage 2 of 4 shows 50 %.
                        var percentDone = (float)steps / (float)module.Settings.App.UpdateSources.Count * 100f;
                        MultiUpdateTask.Speed = $"Update step {steps}/{module.Settings.App.UpdateSources.Count} - {stage.UpdateStageName}";
                        MultiUpdateTask.ProgressPercent = (int)percentDone;

                        try
                        {
                            // With state changes allowed, each stage can set Updating.
                            var updateTask = await PerformUpdateStage(stage);
                            module.log.Debug($"Update stage {stage.UpdateStageName} completed with status {updateTask.Status}.");

                            // if this task has a running task support it
                            if (updateTask is RunningTask RT)
                            {
                                // Child tasks are shown under the parent unless the update is
                                // fast.
                                if (!isFastUpdate)
                                    RT.ParentTaskId = MultiUpdateTask.Id;

                                await RT.WaitForCompletionAsync();
                                module.log.Debug($"Running Task {stage.UpdateStageName} completed with status {((ActionResult)RT).Status}.");

                                // A cancelled child stops the whole update as Stopped and marks
                                // the parent Completed.
                                if (updateTask.Status == false)
                                {
                                    State = RT.State == TaskState.Cancelled ? ApplicationState.Stopped : ApplicationState.Failed;

                                    if (RT.State == TaskState.Cancelled)
                                    {
                                        MultiUpdateTask.End(TaskState.Completed);
                                        module.SetCurrentApp();
                                        return;
                                    }

                                    // Failed stages stop the update unless SkipOnFailure.
                                    if (!stage.SkipOnFailure)
                                    {
                                        failureReason = updateTask.Reason;
                                        State = ApplicationState.Failed;
                                        failedUpdate = true;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                if (!updateTask.Status && !stage.SkipOnFailure)
                                {
                                    failureReason = updateTask.Reason;
                                    State = ApplicationState.Failed;
                                    failedUpdate = true;
                                    break;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // An exception stops the update whatever SkipOnFailure says.
                            module.log.Error($"Error performing update stage {stage.UpdateStageName}");
                            module.log.WriteException(ex);

                            failureReason = $"Error performing update stage {stage.UpdateStageName}: {ex.Message}";
                            failedUpdate = true;
                            break;
                        }
                    }

                    // Called after the loop on both success and failure.
                    module.SetCurrentApp();

                    // A failed update leaves one-shot stages and the updated-once flag unchanged.
                    if (failedUpdate)
                    {
                        MultiUpdateTask.End(TaskState.Failed, failureReason);
                        State = ApplicationState.Failed;
                        return;
                    }

                    // compute smart backup exclusions BEFORE HasSuccessfullyUpdatedAtLeastOnce is set true
                    // need to verify whether this is first update or not
                    if (!module.Settings.App.HasSuccessfullyUpdatedAtLeastOnce)
                    {
                        MultiUpdateTask.Description = "Setting up backup exclusions...";
                        MultiUpdateTask.IsIndeterminate = true;
                        MultiUpdateTask.PushUpdates();
                        await SetupSmartBackupExclusionsAsync(new DirectoryInfo(module.Settings.App.BaseDirectory));
                    }

                    // Only set after a full run, so Start and the install check treat the app as
                    // installed from now on.
                    module.Settings.App.HasSuccessfullyUpdatedAtLeastOnce = true;

                    MultiUpdateTask.End(TaskState.Completed);
                    State = ApplicationState.Stopped;
                    module.WriteMetaconfigs();

                    // One-shot update stages are removed after a successful run only.
                    module.Settings.App.UpdateSources.RemoveAll(s => s.OneShot);

                    // Resumes the start that triggered this update; the updated-once flag now lets
                    // Start launch.
                    if (StartAfterUpdate)
                    {
                        await Start();
                        StartAfterUpdate = false;
                    }
                }
                finally
                {
                    // Always released so later updates can run.
                    UpdateBusySemaphore.Release();
                }
            });

            // Returned before any stage has run.
            return MultiUpdateTask;
        }

        // smart auto-excludes so we dont back up stuff we dont really need
        private async Task SetupSmartBackupExclusionsAsync(DirectoryInfo Parent, int MaxDepth = 8)
        {
            // Apps without smart exclusion support get no automatic exclusions.
            if(!module.Settings.App.SmartExcludeSupported)
            {
                return;
            }

            // An existing file means exclusions were already computed, so they are not redone.
            string autoExclusionsPath = Path.Combine(module.Info.InstanceDirectory, "backupExclusionsAuto.conf");
            if (File.Exists(autoExclusionsPath))
            {
                // Auto-exclusions are computed once per install/reinstall (the update clears the file).
                // A later update must not re-walk the tree and wipe out the user's manual exclusions.
                return;
            }

            try
            {
                // Config files and the configured exemptions are never excluded; wildcards become
                // regexes.
                var toNeverExclude = module.MetaConfigFiles
                    .Select(m => Path.GetFileName(m.ConfigFile))
                    .Union(module.Settings.App.SmartExcludeExemptions)
                    .Select(Wildcard.ToRegex)
                    .ToList();

                var autoLines = new List<string>();

                // Walks up to eight levels below the base directory.
                foreach (var dir in EnumerateInstanceDirectories(Parent, MaxDepth))
                {
                    // The root itself gives ".", so its entries look like ".|server.jar".
                    var relPath = Path.GetRelativePath(Parent.FullName, dir.FullName);

                    try
                    {
                        // Each directory lists its non-exempt files plus the default patterns,
                        // e.g. "world|*.lck".
                        var newAutoInclude = dir.EnumerateFiles()
                            .Where(f => !toNeverExclude.Any(e => e.IsMatch(f.Name)))
                            .Select(f => $"{relPath}|{f.Name}")
                            .Union(defaultExclusions.Select(d => $"{relPath}|{d}"));

                        autoLines.AddRange(newAutoInclude);
                        module.log.Debug($"Added auto exclusions for {dir.FullName}");
                    }
                    catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
                    {
                        module.log.Debug($"Skipped {dir.FullName} while setting up backup exclusions: {ex.Message}");
                    }
                }
                // Written once after the whole walk.
                await File.WriteAllLinesAsync(autoExclusionsPath, autoLines);
                module.log.Debug($"Wrote auto exclusions to {autoExclusionsPath}");
            }
            catch (Exception ex)
            {
                module.log.Error($"Exception setting up backup exclusions.");
                module.log.WriteException(ex);
            }
        }

        /// <summary>
        /// Yields each directory before its children, iteratively with a stack and to the given
        /// depth.
        /// </summary>
        private IEnumerable<DirectoryInfo> EnumerateInstanceDirectories(DirectoryInfo Root, int MaxDepth = int.MaxValue)
        {
            // A stack rather than recursion, so deep trees cannot overflow the call stack.
            Stack<(DirectoryInfo directory, int depth)> pending = new();
            pending.Push((Root, 0));

            while (pending.Count != 0)
            {
                var (directory, depth) = pending.Pop();

                // The directory is yielded even if its children cannot be listed.
                yield return directory;

                // The root has depth 0, so MaxDepth 8 yields directories down to depth 8.
                if (depth < MaxDepth)
                {
                    List<DirectoryInfo> childDirs;
                    try
                    {
                        // Linked directories are skipped, which keeps link cycles from looping.
                        childDirs = directory.EnumerateDirectories().Where(d => d.LinkTarget == null).ToList();
                    }
                    catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
                    {
                        // Unreadable directory (e.g. a virtualised dead-end) - skip it rather than aborting the whole walk.
                        module.log.Debug($"Skipped {directory.FullName} while enumerating the instance: {ex.Message}");
                        continue;
                    }

                    // Children are popped in reverse of their listing order.
                    childDirs.ForEach(c => pending.Push((c, depth + 1)));
                }
            }
        }

        /// <summary>
        /// One-time migration of the legacy in-place exclusion files (<c>.backupExclude</c>,
        /// <c>.autoExclude</c>) into the centralised <c>backupExclusions.conf</c> /
        /// <c>backupExclusionsAuto.conf</c> files. Runs once per instance at first start;
        /// the in-place files are removed afterwards so every later install/reinstall only updates
        /// the central files (which live outside the install directories and so survive a wipe).
        /// </summary>
        internal async Task MigrateBackupExclusionFilesAsync()
        {
            // Nothing is done without an existing base directory.
            var baseDir = module.Settings.App.BaseDirectory;
            if (string.IsNullOrWhiteSpace(baseDir) || !Directory.Exists(baseDir))
                return;

            // An instance directory is needed to hold the central files.
            var uniqueDir = module.Info.InstanceDirectory;
            if (string.IsNullOrWhiteSpace(uniqueDir))
                return;

            var backupExclusionsPath = Path.Combine(uniqueDir, "backupExclusions.conf");
            var autoExclusionsPath = Path.Combine(uniqueDir, "backupExclusionsAuto.conf");

            var backupLines = new List<string>();
            var autoLines = new List<string>();

            try
            {
                // Walks the whole tree with no depth limit.
                foreach (var dir in EnumerateInstanceDirectories(new DirectoryInfo(baseDir)))
                {
                    var relPath = Path.GetRelativePath(baseDir, dir.FullName);

                    // Paths are prefixed with the directory relative to the base, like
                    // "world|*.dat".
                    var backupExclusionsFile = new FileInfo(Path.Combine(dir.FullName, ".backupExclude"));
                    if (backupExclusionsFile.Exists)
                    {
                        var lines = await File.ReadAllLinesAsync(backupExclusionsFile.FullName);
                        // Match the old runtime logic: an empty file or the "." marker excludes the whole directory.
                        if (lines.Length == 0 || lines.Contains("."))
                            backupLines.Add($"{relPath}|.");
                        else
                            backupLines.AddRange(lines.Where(l => !string.IsNullOrWhiteSpace(l)).Select(l => $"{relPath}|{l}"));
                        try { backupExclusionsFile.Delete(); } catch { /* best effort */ }
                    }

                    // Automatic exclusion files are copied line by line.
                    var autoExclusionsFile = new FileInfo(Path.Combine(dir.FullName, ".autoExclude"));
                    if (autoExclusionsFile.Exists)
                    {
                        var lines = await File.ReadAllLinesAsync(autoExclusionsFile.FullName);
                        autoLines.AddRange(lines.Where(l => !string.IsNullOrWhiteSpace(l)).Select(l => $"{relPath}|{l}"));
                        try { autoExclusionsFile.Delete(); } catch { /* best effort */ }
                    }
                }

                // Lines are appended, so existing central entries stay.
                if (backupLines.Count > 0)
                {
                    await File.AppendAllLinesAsync(backupExclusionsPath, backupLines);
                    module.log.Info($"Migrated {backupLines.Count} backup exclusion entries to {backupExclusionsPath}");
                }
                if (autoLines.Count > 0)
                {
                    await File.AppendAllLinesAsync(autoExclusionsPath, autoLines);
                    module.log.Info($"Migrated {autoLines.Count} auto exclusion entries to {autoExclusionsPath}");
                }
            }
            catch (Exception ex)
            {
                module.log.Error($"Exception migrating backup exclusion files.");
                module.log.WriteException(ex);
            }
        }

        /// <summary>
        /// Routes tool output either through the handlers first or straight into the console.
        /// </summary>
        private void ToolOutput(GenericModuleConfig.UpdateSourceInfo source, string shortName, string line)
        {
            if (source.ProcessToolOutput)
            {
                if (!ProcessOutput(line))
                {
                    InjectOutput(shortName, line);
                }
            }
            else
            {
                InjectOutput(shortName, line);
            }
        }

        /// <summary>
        /// Runs a tool for an update stage, in the background or waiting for its exit code.
        /// </summary>
        private ActionResult RunUpdateExecutable(GenericModuleConfig.UpdateSourceInfo source)
        {
            RunningTask? t = null;

            try
            {
                // The label is the lower-case file name without extension: "Tools/Installer.EXE"
                // gives "installer".
                var shortName = Path.GetFileNameWithoutExtension(source.UpdateSourceData)!.ToLower();

                // A background run only checks that a process was returned and never waits for it.
                if (source.RunInBackground)
                {
                    var proc = Utilities.RunUtilityInBackground(source.UpdateSourceData!, source.UpdateSourceArgs, onProcessOutput: s => ToolOutput(source, shortName, s));

                    // bool becomes an ActionResult here, true meaning the tool started.
                    return proc != null;
                }

                // Cancelling the task cancels the running tool through this token.
                var cts = new CancellationTokenSource();

                t = module.taskManager.CreateTask(source.UpdateStageName!, source.UpdateStageDescription, true, true);
                t.FastDismiss = true;

                // The handler removes itself after firing, so it cancels at most once.
                void OnTaskCancel(object? s, EventArgs e)
                {
                    cts.Cancel();
                    t!.OnCancel -= OnTaskCancel;
                }

                t.OnCancel += OnTaskCancel;

                // Set while the tool runs so DownloadProgress can update this task.
                progressTask = t;
                int exitCode = Utilities.RunUtility(source.UpdateSourceData!, source.UpdateSourceArgs, onProcessOutput: s => ToolOutput(source, shortName, s), cancelToken: cts.Token);
                // Cleared after the tool exits; an exception skips this line, leaving the field
                // set.
                progressTask = null;
                // The task is marked Completed whatever the exit code; the returned result carries
                // success.
                t.End(TaskState.Completed);

                module.log.Debug($"{source.UpdateSourceData} returned {exitCode}");
                // Exit code 0 is success.
                return exitCode == 0 ? ActionResult.Success : ActionResult.FailureReason($"{source.UpdateSourceData} failed with exit code {exitCode}");

            }
            catch (Exception ex)
            {
                module.log.Error($"Error running update stage {source}");
                module.log.WriteException(ex);
                t?.End(TaskState.Failed, ex.Message);

                return ActionResult.Failure;
            }
        }

        // Downloads the file at the URL to the specified target directory, optionally extracting it
        private async Task<ActionResult> DownloadAndUnpack(GenericModuleConfig.UpdateSourceInfo info)
        {
            // RootDir and the URL must be present.
            if (module.Settings.App.RootDir == null)
                return ActionResult.FailureReason("Application RootDir cannot be null.");

            if (info.UpdateSourceData == null)
                return ActionResult.FailureReason("UpdateSourceData cannot be null.");

            // The name comes from UpdateSourceArgs or the last part of the URL:
            // ".../files/server.zip" gives "server.zip".
            var fileName = String.IsNullOrWhiteSpace(info.UpdateSourceArgs) ? Path.GetFileName(info.UpdateSourceData) : info.UpdateSourceArgs;
            // Saved under RootDir, optionally inside UpdateSourceTarget.
            var savetarget = String.IsNullOrWhiteSpace(info.UpdateSourceTarget) ? Path.Combine(module.Settings.App.RootDir, fileName!) : Path.Combine(module.Settings.App.RootDir, info.UpdateSourceTarget, fileName!);

            // An existing file is kept when neither extraction nor overwriting is asked for.
            if (!info.UnzipUpdateSource && !info.OverwriteExistingFiles && File.Exists(savetarget))
            {
                module.log.Info($"Skipping download - target already exists ({savetarget})");
                return ActionResult.Success;
            }

            // The download task shows progress.
            var task = module.taskManager.CreateTask("Downloading " + module.Settings.App.DisplayName);

            bool downloadResult = await Utilities.DownloadFileWithProgressAsync(info.UpdateSourceData, savetarget, task);

            // Extraction runs only after a successful download.
            if (downloadResult && info.UnzipUpdateSource)
            {
                var unzipped = await ExtractArchive(info, savetarget);
                if (!unzipped.Status)
                {
                    task.End(TaskState.Failed, unzipped.Reason);
                }
                else
                {
                    task.End(TaskState.Completed);
                    return ActionResult.Success;
                }
            }

            task.End(downloadResult ? TaskState.Completed : TaskState.Failed);

            return downloadResult ? ActionResult.Success : ActionResult.Failure;
        }

        private async Task<ActionResult> ExtractArchive(GenericModuleConfig.UpdateSourceInfo info, string archiveFilename)
        {
            // Check if we need to autodetect the target (script has not defined a target).
            var autoDetectTarget = String.IsNullOrWhiteSpace(info.UpdateSourceTarget);

            // Without a target, archives extract into BaseDirectory; otherwise into RootDir plus
            // the target.
            var target = Path.GetFullPath(autoDetectTarget ? module.Settings.App.BaseDirectory : Path.Combine(module.Settings.App.RootDir, info.UpdateSourceTarget!));

            // Only the last extension counts: "x.tar.gz" gives ".gz" and ".ZIP" gives ".zip".
            var extension = Path.GetExtension(archiveFilename).ToLower();
            // A relative name is resolved against the process's current directory.
            archiveFilename = Path.GetFullPath(archiveFilename);

            module.log.Info($"Extracting {archiveFilename} to {target}...");

            switch (extension)
            {
                // Zip files use the built-in extractor and can overwrite.
                case ".zip":
                    try
                    {
                        await Utilities.ExtractZipArchiveAsync(archiveFilename, target, overwrite: info.OverwriteExistingFiles);
                    }
                    catch (Exception ex)
                    {
                        module.log.WriteException(ex);
                        return ActionResult.FailureReason(ex.Message);
                    }
                    break;
                case ".tar":
                case ".bz2":
                case ".tgz":
                case ".gz":
                    {
                        // tar must be on the PATH.
                        string unixtool = OperatingSystem.IsWindows() ? "tar.exe" : "tar";
                        var tarPath = Utilities.GetEnvPathContaining(unixtool);
                        if (tarPath == null) return ActionResult.FailureReason($"'{unixtool}' is not installed.");

                        // .bz2 and .tar use "xvf", so tar detects the compression itself. The
                        // other listed extensions use "zxf", which forces gzip.
                        var toolParams = extension is ".bz2" or ".tar" ? "xvf" : "zxf";
                        // tar runs with the target as its working directory, so files land there.
                        int exitCode = await Utilities.RunUtilityAsync(tarPath, toolParams + " \"" + archiveFilename + "\"", Path.GetFullPath(target));

                        if (exitCode != 0)
                        {
                            return ActionResult.FailureReason($"tar returned exit code {exitCode} while attempting to extract archive.");
                        }

                        break;
                    }
                case ".7z":
                    {
                        // 7z is searched on the PATH first.
                        var _7z = OperatingSystem.IsWindows() ? "7z.exe" : "7z";
                        var _7zPath = Utilities.GetEnvPathContaining(_7z);

                        // maybe try the installed path for 7z windows
                        if (OperatingSystem.IsWindows() && _7zPath == null)
                        {
                            // Windows fallbacks: 7zr.exe on the PATH, then the usual Program Files
                            // locations.
                            var maybePath = Utilities.GetEnvPathContaining("7zr.exe") ?? Environment.ExpandEnvironmentVariables((@"%programfiles%\7-Zip\7z.exe"));
                            if (File.Exists(maybePath)) _7zPath = maybePath;
                            else
                            {
                                maybePath = Environment.ExpandEnvironmentVariables((@"%programfiles(x86)%\7-Zip\7z.exe"));
                                if (File.Exists(maybePath)) _7zPath = maybePath;
                            }
                        }

                        // Without 7z the stage fails.
                        if (_7zPath == null) return ActionResult.FailureReason($"'{_7z}' is not installed.");

                        // x extracts with paths, -aoa overwrites everything and -o names the
                        // output directory.
                        var toolParams = @"x -aoa -o""" + target + @"""";
                        int exitCode = await Utilities.RunUtilityAsync(_7zPath, toolParams + " \"" + archiveFilename + "\"", Path.GetFullPath(target));

                        if (exitCode != 0)
                        {
                            return ActionResult.FailureReason($"7z returned exit code {exitCode} while attempting to extract archive.");
                        }
                    }
                    break;
                default:
                    return ActionResult.FailureReason($"The downloaded file is not a supported archive on this platform.");
            }


            // The archive is deleted only after extraction worked.
            if (info.DeleteAfterExtract)
                File.Delete(archiveFilename);

            return ActionResult.Success;
        }
        /// <summary>
        /// Syncs the user list with a Steam server query of the running server.
        /// </summary>
        private async Task ProcessSteamQueryPlayerInfo()
        {
            // Uses the sleep server's query port setting.
            int steamQueryPort = GetAppPortFromIndex(module.Settings.App.UniversalSleepSteamQueryPortRef);

            SteamPlayersResponse? playersResult;
            try
            {
                // A binding that is not an address skips the query.
                if (!IPAddress.TryParse(module.Settings.App.ApplicationIPBinding, out var ip))
                    return;

                // Any addresses are replaced with their loopback counterparts.
                if (ip.Equals(IPAddress.Any))
                    ip = IPAddress.Loopback;
                else if (ip.Equals(IPAddress.IPv6Any))
                    ip = IPAddress.IPv6Loopback;

                // Times out after 5000 ms; failure or no reply leaves the users unchanged.
                playersResult = await SteamQueryClient.GetServerPlayers(ip, steamQueryPort, 5000);
                if (playersResult == null)
                    return;
            }
            catch
            {
                return;
            }

            // Duplicate names from the query collapse into one.
            _currentPlayerNames.Clear();
            _currentPlayerNames.UnionWith(playersResult.Players.Select(p => p.Name));

            // Tracked users are matched by name only.
            _knownPlayerNames.Clear();
            _knownPlayerNames.UnionWith(Users.Select(u => u.Name));

            // New names become users and raise join events.
            foreach (var playerName in _currentPlayerNames.Except(_knownPlayerNames))
            {
                var newUser = new SimpleUser { Name = playerName, Id = playerName, JoinTime = DateTime.UtcNow };
                Users.Add(newUser);
                UserJoins?.Invoke(this, new(newUser));
                if (Users.Count == 1)
                    FirstUserJoins?.Invoke(this, new(newUser));
            }

            // Missing names leave; only UserLeaves fires here, not LastUserLeaves.
            foreach (var playerName in _knownPlayerNames.Except(_currentPlayerNames))
            {
                var user = Users.FirstOrDefault(u => u.Name == playerName);
                if (user != null)
                {
                    Users.Remove(user);
                    UserLeaves?.Invoke(this, new(user));
                }
            }
        }

        /// <summary>
        /// Asks the sleep server whether players are online and sleeps only on a clear no.
        /// </summary>
        private async Task SleepIfNobodyOnline()
        {
            // null means the query got no answer.
            bool? online = await SleepServer.HasPlayersOnline();

            // Sleeps only while still Ready.
            if (online == false && State == ApplicationState.Ready)
            {
                await Sleep();
                return;
            }

            // null means the server was unreachable; fail safe and stay awake.
            if (online == true)
                module.log.Debug("Sleep: the server reports players online; staying awake.");
            else if (online == null)
                module.log.Info("Sleep: no user tracking and no server query reply; staying awake.");
        }

        /// <summary>
        /// Periodic housekeeping: player query, sleep capture, idle sleep and the RCON heartbeat.
        /// </summary>
        public void Tick(object? sender, EventArgs e)
        {
            // Runs the player query in the background while Ready.
            if (State == ApplicationState.Ready && module.Settings.App.UseSteamQueryForStatus)
            {
                Task.Run(() => ProcessSteamQueryPlayerInfo());
            }
            // Retries capture while it has not happened during this run.
            if (State == ApplicationState.Ready && module.Settings.App.SupportsUniversalSleep && !SleepServer.CapturedThisRun)
            {
                Task.Run(SleepServer.ServerStarted);
            }
            // Idle counting only runs with sleep mode on and supported.
            if (State == ApplicationState.Ready && module.Settings.Limits.SleepMode && module.Settings.App.SupportsUniversalSleep)
            {
                // Counts ticks with no users once sleeping is possible; any user resets the count.
                if (Users.Count == 0 && SleepServer.IsAvailable)
                {
                    SleepEmptyMinutes++;
                    // Sleeps when the count reaches SleepDelayMinutes, after capture, and restarts
                    // the count.
                    if (SleepEmptyMinutes >= module.Settings.Limits.SleepDelayMinutes && SleepServer.CapturedThisRun)
                    {
                        SleepEmptyMinutes = 0;

                        // Without join tracking or a Steam query the user list cannot show
                        // players, so the server is asked directly.
                        if (!IsUsableRegex(module.Settings.Console.UserJoinRegex) && !module.Settings.App.UseSteamQueryForStatus)
                        {
                            // there are no users or query port support. Try server query.

                            SleepIfNobodyOnline();
                            return;
                        }

                        // The task is not awaited; a failure shows in State only.
                        Sleep();
                        return;
                    }
                }
                else
                {
                    SleepEmptyMinutes = 0;
                }
            }
            else
            {
                if (WakeStarting && (State is ApplicationState.Starting or ApplicationState.Configuring or ApplicationState.Initializing))
                {
                    // just going to sleep. this is normal.
                }
                else
                {
                    // ensure when not on sleep mode the sleepemptyminutes is 0.
                    // also used when the server stopped and the user waited for the server to go to sleep WAKESTARTING will then be false and when the status is once again ready the count does not start at a negative number.
                    WakeStarting = false;
                    SleepEmptyMinutes = 0;
                }
            }

            // The heartbeat only runs while Ready with a writeable console.
            if (module.Settings.App.RCONHeartbeatMinutes > 0 && State == ApplicationState.Ready && module.Settings.App.HasWriteableConsole)
            {
                // Below one minute, a background loop sends several heartbeats during the coming
                // minute.
                if (module.Settings.App.RCONHeartbeatMinutes < 1)
                {
                    Task.Run(async () =>
                    {
                    // 0.25 minutes gives 15 s steps, sending at 0, 15, 30 and 45 s: four sends.
                    for(int HeartbeatSeconds = (int)Math.Floor(60 * module.Settings.App.RCONHeartbeatMinutes), elapsed = 0; elapsed < 60; elapsed += HeartbeatSeconds)
                    {
                        WriteLine(module.Settings.App.RCONHeartbeatCommand);
                        await Task.Delay(HeartbeatSeconds * 1000);
                    }
                    });
                    
                }
                else if (module.Settings.App.RCONHeartbeatMinutes >= 1)
                {
                    // Whole minutes since the Unix epoch.
                    long minutesUTC = DateTimeOffset.UtcNow.ToUnixTimeSeconds() / 60;

                    // Sends when the minute is a multiple of the interval: with 5, at minute 100,
                    // 105, and so on.
                    if (minutesUTC % module.Settings.App.RCONHeartbeatMinutes == 0)
                        WriteLine(module.Settings.App.RCONHeartbeatCommand);
                }
            }
        }

        /// <summary>
        /// Updating needs at least one update source.
        /// </summary>
        public override bool CanUpdateApplication => module.Settings.App.UpdateSources.Count != 0;
        /// <summary>
        /// Falls back to RootDir when BaseDirectory is blank.
        /// </summary>
        public string BaseDirectory { get => String.IsNullOrWhiteSpace(module.Settings.App.BaseDirectory) ? module.Settings.App.RootDir : module.Settings.App.BaseDirectory; set => module.Settings.App.BaseDirectory = value; }
        /// <summary>
        /// Set by a plugin for the DelegateToPlugin stage.
        /// </summary>
        internal IUpdateProvider? UpdateProvider { get; set; }
        /// <summary>
        /// Set by Quiesce; DeQuiesce, launches, kills and exits clear it.
        /// </summary>
        public bool IsQuiesced { get; private set; }
        /// <summary>
        /// Parses ps lines into pid, resident size and command.
        /// </summary>
        [GeneratedRegex(@"^\s*(\d+) \s*(\d+) (.+?)$")]
        private static partial Regex ParsePsOutput();

        /// <summary>
        /// Disposes every resource this instance may hold.
        /// </summary>
        public void Dispose()
        {
            ToMonitor?.Dispose();
            ApplicationProcess?.Dispose();
            RCONClient?.Dispose();
            (SleepServer as IDisposable)?.Dispose();
            CurrentStartupCancel?.Dispose();
            UpdateBusySemaphore?.Dispose();
            UDPlog?.Dispose();
        }
        /// <summary>
        /// Used by ColorLuminance to drop everything but hex digits.
        /// </summary>
        [GeneratedRegex("[^0-9a-fA-F]")]
        private static partial Regex NonHexCharacters();

        /// <summary>
        /// Always reports quiesce support, even without a command.
        /// </summary>
        public bool HasQuiesceConfigured => true;
        /// <summary>
        /// Backups require a stop when no quiesce command is set.
        /// </summary>
        public bool BackupRequiresServerStop => String.IsNullOrWhiteSpace(module.Settings.App.QuiesceCommand);
        /// <summary>
        /// Sends the quiesce command, then blocks for the settle delay.
        /// </summary>
        public void Quiesce()
        {
            if (String.IsNullOrWhiteSpace(module.Settings.App.QuiesceCommand))
                return;

            // Without a way to send the command nothing happens, only a warning is logged.
            if (!CanSendConsoleCommand)
            {
                module.log.Warning("A quiesce command is configured, but this application has no writeable console or RCON connection to send it to. The application has not been asked to flush its data - back up with the server stopped for a consistent backup.");
                return;
            }

            module.log.Info("Quiescing application...");
            WriteLine(module.Settings.App.QuiesceCommand);

            module.log.Debug($"Waiting {module.Settings.App.QuiesceSettleDelayMilliseconds}ms for the application to settle after quiesce command...");
            // UnwrapTask blocks the caller for the settle delay.
            Task.Delay(module.Settings.App.QuiesceSettleDelayMilliseconds).UnwrapTask();
            IsQuiesced = true;
        }
        /// <summary>
        /// Only undoes an earlier Quiesce.
        /// </summary>
        public void DeQuiesce()
        {
            if (!IsQuiesced)
                return;
            // The flag is cleared even when no dequiesce command is set.
            if (!String.IsNullOrWhiteSpace(module.Settings.App.DequiesceCommand))
            {
                module.log.Info("Dequiescing application...");
                WriteLine(module.Settings.App.DequiesceCommand);
            }

            IsQuiesced = false;
        }

        /// <summary>
        /// Mirrors SendLine's checks so Quiesce can refuse up front.
        /// </summary>
        private bool CanSendConsoleCommand
        {
            get
            {
                if(!ConsoleIsWriteable(module.Settings.App.AdminMethod, module.Settings.App.HasWriteableConsole))
                    return false;

                // STDIO needs redirected input on the current process.
                if (module.Settings.App.AdminMethod == GenericModuleConfig.AdminMethods.STDIO)
                    return ApplicationProcess?.StartInfo.RedirectStandardInput ?? false;

                return RCONClient?.Connected ?? false;
            }
        }

        /// <summary>
        /// Adds the config version for diagnostics when it holds a real value.
        /// </summary>
        public Dictionary<string, object> GetDiagnosticsInfo()
        {
            var diagnostics = new Dictionary<string, object>();

            // Add config version if available
            var configVersion = module.Settings?.Meta?.ConfigVersion;
            if (!string.IsNullOrEmpty(configVersion) && configVersion != "0.0.0.0" && configVersion != "0")
            {
                diagnostics["Config Version"] = configVersion;
                module.log.Info($"Generic Module template config version: {configVersion}");
            }

            return diagnostics;
        }
    }
}
