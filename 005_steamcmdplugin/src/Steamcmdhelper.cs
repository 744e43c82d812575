/*
 * Drives SteamCMD to install and update a server app, in two phases: a base update and then
 * optional Steam Workshop item downloads, each run as a separate SteamCMD process.
 * UpdateAndInstallApplication starts a background task that runs UpdateAndInstall. That method
 * picks the credentials for each phase and calls UpdateApp once per phase. UpdateApp writes a
 * script from GenerateSteamCMDScript, starts the process and feeds every output line through
 * MessageHandlers, which update progress, answer password prompts, raise Steam Guard requests or
 * end the task. For apps that list depots, manifest IDs from the appinfo API choose which depots
 * to fetch, and the downloaded files are merged into the install folder afterwards. The update
 * checks and the JSON conversion of manifest text read the same app data without running SteamCMD.
 */
using ModuleShared;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace steamcmdplugin
{
    using Utilities = ModuleShared.Utilities;

    /// <summary>
    /// Per-run state is kept on the instance: UpdateTask, proc, ExitState, the credentials and the
    /// depot lists. One instance therefore drives one SteamCMD run at a time, which the UpdateTask
    /// check in UpdateAndInstall and the semaphore in UpdateApp enforce.
    /// </summary>
    public sealed class Steamcmdhelper : IDisposable
    {
        /// <summary>
        /// Relative path, so it resolves against the process's current directory; LoadApps reads
        /// it.
        /// </summary>
        private const string AppsFile = "Plugins/steamcmdplugin/apps.json";

        /// <summary>
        /// Null until LoadApps has finished; AppData, GetAppInfo and SetCurrentApp all dereference
        /// it, so LoadApps must run first.
        /// </summary>
        private List<AppInfo> AllApps { get; set; }

        public IReadOnlyList<AppInfo> AppData => AllApps.AsReadOnly();

        /// <summary>
        /// Starts as "anonymous" unless the constructor adopts stored credentials; UpdateAndInstall
        /// swaps it per phase and restores it afterwards.
        /// </summary>
        public string Username { get; set; } = "anonymous";

        /// <summary>
        /// Sent to SteamCMD's stdin by PasswordPrompt, which clears it after one use when settings
        /// hold no stored password; UpdateAndInstall keeps its own copy to put back.
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// Relative to WorkingDirectory; when blank, UpdateAndInstall sets it to the app ID as
        /// text, and DepotManifestFile and FindAppManifest use the same fallback.
        /// </summary>
        public string InstallDir { get; set; }

        /// <summary>
        /// Folder that gets links to downloaded workshop items; when blank, UpdateApp skips
        /// SyncWorkshopItems.
        /// </summary>
        public string SteamWorkshopInstallDir { get; set; }

        /// <summary>
        /// Holds the SteamCMD binary, the generated script and (through InstallDir) the install;
        /// FetchSteamCMD throws and UpdateApp fails while it is null.
        /// </summary>
        public string WorkingDirectory { get; set; }

        public AppInfo CurrentApp { get; set; }

        /// <summary>
        /// When true, " validate" is appended to every app_update and workshop_download_item script
        /// line.
        /// </summary>
        public bool Validate { get; set; }

        /// <summary>
        /// Only has an effect when the host OS is not Windows.
        /// </summary>
        public bool ForceWindowsDownload { get; set; }
        /// <summary>
        /// Skips the workshop phase and also drops the workshop login from the early credential
        /// check in UpdateAndInstall.
        /// </summary>
        public bool SuppressModDownloads { get; set; }

        /// <summary>
        /// Blank entries are filtered out here, but the underlying settings list may still contain
        /// them.
        /// </summary>
        public IEnumerable<string> ModIDList => settings.SteamWorkshop.WorkshopItemIDs.Where(i => !string.IsNullOrWhiteSpace(i));

        public SettingStore PluginSettings => settings;

        public class AppInfo
        {
            /// <summary>
            /// The JSON key "AppID" maps onto ID.
            /// </summary>
            [JsonProperty("AppID")]
            public int ID { get; set; }
            /// <summary>
            /// Used in place of ID for workshop_download_item lines and for the workshop content
            /// path in SyncWorkshopItems.
            /// </summary>
            public int ClientAppID { get; set; }

            /// <summary>
            /// Branch read by the update checks; null means the "public" branch.
            /// </summary>
            public string BetaTag { get; set; }

            public string Server { get; set; }

            /// <summary>
            /// A non-empty list switches the base phase from app_update to one download_depot line
            /// per outdated depot.
            /// </summary>
            public List<string> Depots { get; set; } = new List<string>();
            public bool SteamCMD { get; set; }

            /// <summary>
            /// When true, the base phase logs in as "anonymous" even if account credentials are
            /// set.
            /// </summary>
            public bool AnonymousLogin { get; set; }

            /// <summary>
            /// When true and workshop items are requested, the workshop phase logs in with the
            /// account instead of anonymously.
            /// </summary>
            public bool WorkshopLogin { get; set; }

            public string Args { get; set; }

            public string ModName { get; set; }

            public string GameName { get; set; }

            public bool Srcds { get; set; }
            public Dictionary<string, string> SettingMaps { get; set; } = new Dictionary<string, string>();

            public SupportedOS SupportedOS { get; set; } = SupportedOS.Windows | SupportedOS.Linux;
            public string ExecutableWin32 { get; set; }
            public string ExecutableLinux { get; set; }

            public string DeprecatedReason { get; set; }

            /// <summary>
            /// Returns Server, the same value GetAppInfo(string) matches against.
            /// </summary>
            public override string ToString() => Server;
        }

        /// <summary>
        /// Read at each use rather than copied, so settings changes apply from the next update or
        /// check.
        /// </summary>
        private readonly SteamCMDSettings settings;

        /// <summary>
        /// Reset to 0 by a fresh update and incremented by each retry; UpdateApp compares it with
        /// AutomaticRetryLimit.
        /// </summary>
        private int RetryAttempts;
        /// <summary>
        /// Set by MissingConfiguration while a run is in progress and cleared at the start of every
        /// UpdateApp; UpdateAndInstall reruns the base phase once when it is set.
        /// </summary>
        private bool missingConfigRetryDue;

        /// <summary>
        /// Values are SteamCMD state codes in hex, parsed in base 16 by ErrorAfterUpdate: "0x202"
        /// becomes 514, which is OutOfDiskSpace. A code that is not listed still casts, and it is
        /// logged as its number.
        /// </summary>
        public enum SteamUpdateState
        {
            Success = 0x0,
            Reconfiguring = 0x3,
            Validating = 0x5,
            NoConnectionToContentServers = 0x6,
            UNKNOWN_ShouldRetry = 0xE,
            Preallocating = 0x11,
            Downloading = 0x61,
            Committing = 0x101,
            OutOfDiskSpace = 0x202,
            UnknownError = 0x206,
            ConnectionIssue = 0x402,
            UnknownErrorPossiblyNetwork = 0x602,
            WriteToDiskFailure = 0x606,
        }

        /// <summary>
        /// Zero is Success; only ErrorAfterUpdate changes it, and UpdateApp resets it before each
        /// run.
        /// </summary>
        private SteamUpdateState ExitState = 0;

        /// <summary>
        /// Each stdout line is tested against these patterns in the dictionary's enumeration order,
        /// and the first handler that returns true ends the search. ProgressUpdate returns false,
        /// so its lines go on to the other patterns and to the debug log.
        /// </summary>
        private readonly Dictionary<Regex, MessageHandlingDelegate> MessageHandlers;
        /// <summary>
        /// The pending Steam Guard timeout; null when no code is being awaited.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource;

        private delegate bool MessageHandlingDelegate(Match match);

        private readonly SupportedOS OS;

        private readonly Architecture SystemType;

        /// <summary>
        /// Replaced on each UpdateApp; handlers write answers to its standard input, so they need
        /// the current run's process.
        /// </summary>
        private AMPProcess proc;

        private readonly IRunningTasksManager taskmgr;
        private readonly ILogger Logger;

        private readonly IPluginMessagePusher messages;
        /// <summary>
        /// Non-null while an update runs; handlers end it on errors, and Abort and UpdateAndInstall
        /// set it back to null.
        /// </summary>
        private RunningTask UpdateTask;
        /// <summary>
        /// Output lines matching this are dropped before the console event and the handlers.
        /// </summary>
        private readonly Regex IgnoreOutput = new Regex(@"steamservice\.so");

        internal Steamcmdhelper(IPlatformInfo platform, IAMPInstanceInfo info, IRunningTasksManager taskmgr, ILogger logger, IPluginMessagePusher messages, SteamCMDSettings settings)
        {
            Logger = logger;
            OS = platform.OS;
            SystemType = platform.SystemType;
            this.taskmgr = taskmgr;
            this.messages = messages;
            this.settings = settings;

            // Stored credentials are adopted only when the licence includes SteamCMD and both
            // username and password are non-empty; otherwise the defaults stay.
            if (info.LicencedFeatures.Contains(LicenceFeatures.SteamCMD) &&
                !string.IsNullOrEmpty(settings.SteamUpdateSettings.SteamUsername) &&
                !string.IsNullOrEmpty(settings.SteamUpdateSettings.SteamPassword))
            {
                Logger.Info(new RawString("Using pre-supplied Steam credentials for SteamCMD."));
                Username = settings.SteamUpdateSettings.SteamUsername;
                Password = settings.SteamUpdateSettings.SteamPassword;
            }

            Validate = settings.SteamUpdateSettings.SteamCMDValidateDownloads;

            // Order matters. Specific "ERROR!" patterns (password check, missing configuration)
            // precede the "^ERROR! (.+?)$" catch-all so that their own handlers claim those lines
            // first. A line containing "No subscription error!" is already claimed by the earlier
            // "No subscription" entry. Both depot patterns carry named or numbered groups that
            // their handlers index directly.
            MessageHandlers = new()
            {
                { new Regex(@"^ Update state \(0x(\d+?)\) (downloading|validating|preallocating|committing), progress: (\d+)\.\d+ \((\d+?) \/ (\d+?)\)$"), ProgressUpdate },
                { new Regex(@"^Logging in user '(.+?)' to Steam Public...$"), PasswordPrompt },
                { new Regex(@"^Cached credentials not found.$"), PasswordPrompt },
                { new Regex(@"(enter the Steam Guard|code from your Steam Guard)"), SteamGuardNeeded },
                { new Regex(@"^Please confirm the login in the Steam Mobile app on your phone.$"), SteamGuardMobileNeeded },
                { new Regex(@"No subscription"), NoSubError },
                { new Regex(@"No subscription error!"), NoSubError },
                { new Regex(@"login <username> \[<password>\] \[<Steam guard code>\]"), InvalidAuth },
                { new Regex(@"^Two-factor code:FAILED"), Bad2FA },
                { new Regex(@"^Error! App '(?<AppID>\d+)' state is (?<UpdateState>[0-9A-Fx]+) after update job\.$"), ErrorAfterUpdate },
                { new Regex(@"^ERROR! Password check for AppId \d+ returned error|^Logging in user '.+?' to Steam Public\.\.\.(.+?)FAILED \(Invalid Password\)$|FAILED \(Invalid Password\)$"), InvalidAuth },
                { new Regex(@"^ERROR! Failed to install app '\d+' \(Missing configuration\)$"), MissingConfiguration },
                { DepotCompleteRegex, new MessageHandlingDelegate(DepotDownloaded) },
                { new Regex(@"^Depot download failed : (.+?)\s*$"), OtherError },
                { new Regex(@"^ERROR! (.+?)$"), OtherError },
            };
        }

        /// <summary>
        /// Fails the task with the captured error text (group 1) but leaves the process running
        /// until it exits by itself.
        /// </summary>
        private bool OtherError(Match match)
        {
            Logger.Error(new RawString("AMP failed to update the server due to a SteamCMD error."));
            UpdateTask?.End(TaskState.Failed, match.Groups[1].Value);
            return true;
        }

        /// <summary>
        /// Only records the condition; UpdateApp then returns a failure without the automatic retry
        /// path, and UpdateAndInstall reruns the base phase once.
        /// </summary>
        private bool MissingConfiguration(Match match)
        {
            Logger.Warning(new RawString("SteamCMD reported 'Missing configuration' - known SteamCMD first-run bug."));
            missingConfigRetryDue = true;
            return true;
        }

        /// <summary>
        /// Answers SteamCMD's login prompt with Password. The "Cached credentials not found."
        /// pattern has no group, so group 1 is empty and the password is sent for that line too.
        /// </summary>
        private bool PasswordPrompt(Match match)
        {
            if (match.Groups[1].Value == "anonymous")
            {
                return true;
            }

            proc.StandardInput.WriteLine(Password);

            // When the password did not come from settings, it is cleared after being sent once;
            // UpdateAndInstall restores its saved copy for later phases.
            if (string.IsNullOrEmpty(settings.SteamUpdateSettings.SteamPassword))
            {
                Password = null;
            }

            return true;
        }

        /// <summary>
        /// Resets the credentials to anonymous with no password, asks the panel for new credentials
        /// and aborts the task; the process keeps running until it exits.
        /// </summary>
        private bool InvalidAuth(Match match)
        {
            Logger.Warning(
                new RawString("Failed to authenticate with SteamCMD. Prompting for user credentials.")
            );
            Username = "anonymous";
            Password = null;
            messages.Push("steam_NoUsernamePassword");
            UpdateTask?.End(TaskState.Aborted, "");
            return true;
        }

        /// <summary>
        /// Parses the hex state from lines like "Error! App '740' state is 0x202 after update
        /// job."; Convert.ToInt32 with base 16 accepts the "0x" prefix.
        /// </summary>
        private bool ErrorAfterUpdate(Match match)
        {
            ExitState = (SteamUpdateState)Convert.ToInt32(match.Groups["UpdateState"].Value, 16);

            return true;
        }

        /// <summary>
        /// Only notifies the panel; no timeout is started, and SteamCMD waits for the approval
        /// itself.
        /// </summary>
        private bool SteamGuardMobileNeeded(Match match)
        {
            Logger.Warning(new RawString("Steam Guard needed!"));
            messages.Push("steam_SteamGuardMobileReq");

            return true;
        }

        /// <summary>
        /// Asks the panel for a code and starts a 60-second timer that kills SteamCMD unless
        /// SendSteamGuardCode or CancelSteamGuard stops it first. A second prompt replaces any
        /// earlier timer.
        /// </summary>
        private bool SteamGuardNeeded(Match match)
        {
            Logger.Warning(new RawString("Steam Guard needed!"));
            messages.Push("steam_SteamGuardReq");

            // Start the 60-second timeout
            cancellationTokenSource?.Cancel(); // Cancel any existing timeout
            cancellationTokenSource?.Dispose(); // Dispose the old CancellationTokenSource
            cancellationTokenSource = new CancellationTokenSource(); // Create a new one
            // Captured so that the finally block can tell whether the field still refers to this
            // timer or to a newer one.
            var timeoutCts = cancellationTokenSource;
            var timeoutToken = timeoutCts.Token;

            Task.Run(
                async () =>
                {
                    try
                    {
                        await Task.Delay(TimeSpan.FromSeconds(60), timeoutToken);

                        // Guards against a cancel that arrives just as the delay completes, so a
                        // code sent at the last moment does not lead to a kill.
                        if (!timeoutToken.IsCancellationRequested)
                        {
                            // Timeout elapsed without user action
                            proc.Kill();
                        }
                    }
                    catch (OperationCanceledException)
                    {
                        // Task was canceled; do nothing
                    }
                    finally
                    {
                        // Clears and disposes only this timer's source; if a later prompt
                        // installed a new one, that one is left in place.
                        if (cancellationTokenSource == timeoutCts)
                        {
                            cancellationTokenSource = null;
                            // The timeout was canceled or elapsed, so it's no longer needed
                            timeoutCts?.Dispose();
                        }
                    }
                }
            );

            return true;
        }

        /// <summary>
        /// Stops any pending timeout and kills SteamCMD, which ends the wait in UpdateApp.
        /// </summary>
        internal void CancelSteamGuard()
        {
            if (cancellationTokenSource != null)
            {
                cancellationTokenSource?.Cancel();
                cancellationTokenSource?.Dispose();
                cancellationTokenSource = null;
            }
            proc?.Kill();
        }

        /// <summary>
        /// The timer is cancelled before the code is written so that it cannot kill the process
        /// while SteamCMD checks the code. This needs a running proc with redirected input.
        /// </summary>
        internal void SendSteamGuardCode(string code)
        {
            if (cancellationTokenSource != null)
            {
                cancellationTokenSource?.Cancel();
                cancellationTokenSource?.Dispose();
                cancellationTokenSource = null;
            }
            proc.StandardInput.WriteLine(code);
        }

        /// <summary>
        /// A rejected code ends the task as Aborted; SteamCMD is not killed here.
        /// </summary>
        private bool Bad2FA(Match match)
        {
            Logger.Warning(new RawString("Invalid SteamCMD 2FA code"));
            messages.Push("steam_Bad2FA");
            UpdateTask?.End(TaskState.Aborted, "");
            return true;
        }

        /// <summary>
        /// Chooses the panel message by whether credentials are present, clears credentials that
        /// did not come from settings, and calls Abort. Abort nulls UpdateTask, so UpdateAndInstall
        /// skips the workshop phase and its final End.
        /// </summary>
        private bool NoSubError(Match match)
        {
            Logger.Warning(new RawString("No Steam subscription error!"));
            if (string.IsNullOrWhiteSpace(Username) || string.IsNullOrWhiteSpace(Password))
            {
                messages.Push("steam_NoUsernamePassword");
                Logger.Warning(new RawString("No username and password"));
            }
            else
            {
                messages.Push("steam_NoAccess");
                Logger.Warning(new RawString("Your steam account does not have access to this game"));
            }

            if (string.IsNullOrEmpty(settings.SteamUpdateSettings.SteamUsername) || string.IsNullOrEmpty(settings.SteamUpdateSettings.SteamPassword))
            {
                Username = null;
                Password = null;
            }

            Abort(TaskState.Aborted, "Steam login required");
            return true;
        }

        /// <summary>
        /// Returns true only when a handler claimed the line; on false, Proc_OutputDataReceived
        /// logs the line at debug level.
        /// </summary>
        private bool ProcessOutput(string data)
        {
            // Strips ANSI colour sequences such as "\x1b[0m" so that the anchored patterns below
            // can match.
            data = data.RegexReplace(
                "\x1b\\[[\\dm;]*m",
                ""
            );
            // Ignored lines return false, so they still reach the debug log, but they skip the
            // console event and the handlers.
            var isValidOutput = !IgnoreOutput.IsMatch(data);
            if (!isValidOutput)
            {
                return false;
            }

            // Every non-ignored line, including progress lines, is forwarded before any handler
            // runs.
            SteamCMDConsoleOutput?.Invoke(this, new EventArgs<string>(data));
            foreach (var kvp in MessageHandlers)
            {
                var m = kvp.Key.Match(data);
                if (m.Success)
                {
                    if (kvp.Value(m))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Name of the current SteamCMD phase and when it began; speed is measured from that start,
        /// so each phase gets its own rate.
        /// </summary>
        private string LastUpdateTask = "";
        private DateTime StartUpdateTime = DateTime.UtcNow;

        /// <summary>
        /// Raised with 0–100 progress during a run, and once more at the end of UpdateAndInstall
        /// with Finished or Error set.
        /// </summary>
        public event EventHandler<UpdateProgressChangedEventArgs> UpdateProgressChange;
        public class UpdateProgressChangedEventArgs : EventArgs
        {
            public UpdateProgressChangedEventArgs(
                int Progress,
                bool Finished,
                bool Error
            )
            {
                this.Progress = Progress;
                this.Finished = Finished;
                this.Error = Error;
            }

            public int Progress { get; private set; }

            public bool Finished { get; private set; }

            public bool Error { get; private set; }
        }

        public event EventHandler<EventArgs<string>> SteamCMDConsoleOutput;

        /// <summary>
        /// Groups: 2 is the phase word, 3 the whole percent, 4 and 5 the bytes done and total. For
        /// example " Update state (0x61) downloading, progress: 50.00 (500 / 1000)" gives
        /// "Downloading", 50, 500 and 1000.
        /// </summary>
        private bool ProgressUpdate(Match match)
        {
            var task = match.Groups[2].Value;
            task = char.ToUpper(task[0]) + task.Substring(1);

            var progress = Convert.ToInt32(match.Groups[3].Value);
            var amt_progress = Convert.ToInt64(match.Groups[4].Value);
            var amt_total = Convert.ToInt64(match.Groups[5].Value);

            // A new phase restarts the clock, so bytes counted under an earlier phase do not
            // inflate this phase's speed.
            if (LastUpdateTask != task)
            {
                LastUpdateTask = task;
                StartUpdateTime = DateTime.UtcNow;
            }

            // Speed and ETA are computed only above 2% and while a task exists; the progress event
            // below fires in any case.
            if (UpdateTask != null && progress > 2)
            {
                var passed = DateTime.UtcNow.Subtract(StartUpdateTime);
                // Example: 500,000,000 bytes after 10 seconds gives 50,000,000 B/s; with
                // 1,000,000,000 total, 500,000,000 remain, so the ETA is 10 seconds.
                float Bps = amt_progress / (float)passed.TotalSeconds;

                var remainingBytes = amt_total - amt_progress;
                var totalSizeString = amt_total.GetFriendlyFileSize();
                var remainingSeconds = remainingBytes / Bps;

                var speedString = settings.SteamUpdateSettings.ShowDownloadSpeedInBits ? 
                    $"{((double)Bps).GetFriendlyFileSizeBitsFromBytes(2)}/sec" : 
                    $"{((double)Bps).GetFriendlyFileSize(2)}/sec";
                // The ETA is truncated to whole seconds before being shown as a TimeSpan.
                var eta = new TimeSpan(0, 0, (int)remainingSeconds);
                UpdateTask.Speed = $"{task} : {totalSizeString}@{speedString} ETA {eta}";

                UpdateTask.IsIndeterminate = false;
                UpdateTask.ProgressPercent = progress;
            }

            UpdateProgressChange?.Invoke(this, new UpdateProgressChangedEventArgs(progress, false, false));
            // Returns false so that the line also reaches the debug log.
            return false;
        }


        /// <summary>
        /// A single slot, taken by UpdateApp without waiting, so a second concurrent call fails at
        /// once instead of queueing.
        /// </summary>
        private readonly SemaphoreSlim updateAppSemaphore = new(1, 1);
        /// <summary>
        /// Throws FileNotFoundException when the apps file is absent; otherwise it replaces AllApps
        /// with the deserialized list.
        /// </summary>
        internal async Task LoadApps(bool isShared)
        {
            var filename = AppsFile;
            if (!File.Exists(AppsFile))
            {
                throw new FileNotFoundException("Apps definition file is missing.");
            }

            var jsonContent = await File.ReadAllTextAsync(filename);
            AllApps = JsonConvert.DeserializeObject<List<AppInfo>>(
                jsonContent
            );
        }

        /// <summary>
        /// Find returns null when nothing matches and the first entry when IDs or names repeat.
        /// </summary>
        public AppInfo GetAppInfo(int AppID) => AllApps.Find((AppInfo app) => app.ID == AppID);
        public AppInfo GetAppInfo(string AppName) => AllApps.Find((AppInfo app) => app.Server == AppName);
        /// <summary>
        /// May leave CurrentApp null; UpdateApp and GenerateSteamCMDScript check for that before
        /// use.
        /// </summary>
        public void SetCurrentApp(int AppID) => CurrentApp = GetAppInfo(AppID);
        public void SetCurrentApp(string AppName) => CurrentApp = GetAppInfo(AppName);

        /// <summary>
        /// Builds the lines run through +runscript. A null WorkshopItemIDs means the base phase; a
        /// non-null list produces only workshop lines. Example, anonymous, app 740, no beta,
        /// Validate on: force_install_dir "x", login "anonymous", app_update 740 validate, quit.
        /// </summary>
        private List<string> GenerateSteamCMDScript(string betaTag = "", IEnumerable<string> WorkshopItemIDs = null)
        {
            if (CurrentApp == null)
            {
                throw new InvalidOperationException("CurrentApp is not set!");
            }

            // A blank username falls back to anonymous with an empty password.
            if (string.IsNullOrWhiteSpace(Username))
            {
                Username = "anonymous";
                Password = "";
            }

            // force_install_dir must precede login and the download commands so that files land in
            // InstallDir; both values are quoted to allow spaces.
            var ret = new List<string>
            {
                "force_install_dir \"" + InstallDir + "\"",
                "login \"" + Username + "\""
            };

            if (ForceWindowsDownload && OS != SupportedOS.Windows)
            {
                ret.Add("@sSteamCmdForcePlatformType windows");
            }

            // The setting is multiplied by 1024 before it is passed, so 500 becomes
            // "set_download_throttle 512000".
            if (settings.SteamUpdateSettings.ThrottleDownloadSpeed > 0)
            {
                ret.Add($"set_download_throttle {settings.SteamUpdateSettings.ThrottleDownloadSpeed * 1024}");
            }

            var validateFlag = Validate ? " validate" : string.Empty;

            if (WorkshopItemIDs == null)
            {
                // Uses pendingDepots, which UpdateAndInstall fills first, not every listed depot.
                // A depot with a pinned manifest gets it as the third argument, for example
                // "download_depot 740 741 123"; otherwise the default manifest is fetched.
                if (CurrentApp.Depots?.Count > 0)
                {
                    ret.AddRange(pendingDepots.Select(depot => pinnedDepotManifests.TryGetValue(depot, out var manifest)
                        ? $"download_depot {CurrentApp.ID} {depot} {manifest}"
                        : $"download_depot {CurrentApp.ID} {depot}"));
                }
                else
                {
                  // App ID 90 gets an extra app_set_config line with ModName before app_update.
                  if (CurrentApp.ID == 90)
                  {
                      ret.Add("app_set_config 90 mod " + CurrentApp.ModName); 
                  }

                  // The beta password flag is appended whenever one is configured, even with no
                  // beta tag.
                  var betaTagFlag = string.IsNullOrWhiteSpace(betaTag) ? string.Empty : " -beta " + betaTag;
                  if (!string.IsNullOrWhiteSpace(settings.SteamUpdateSettings.SteamCMDBetaPassword))
                  {
                      betaTagFlag += " -betapassword " + settings.SteamUpdateSettings.SteamCMDBetaPassword;
                  }

                  ret.Add($"app_update {CurrentApp.ID}{betaTagFlag}{validateFlag}");
                }
            }

            // IDs are trimmed and blanks skipped; each line uses ClientAppID, and only the IDs
            // passed in are listed.
            if (WorkshopItemIDs != null && WorkshopItemIDs.Any())
            {
                ret.AddRange(WorkshopItemIDs.Where(id => !string.IsNullOrWhiteSpace(id.Trim())).Select(id =>
                    $"workshop_download_item {CurrentApp.ClientAppID} {id.Trim()}{validateFlag}"));
            }

            // The final quit lets the process exit so that UpdateApp's wait can finish.
            ret.Add("quit");
            return ret;
        }

        /// <summary>
        /// Downloads and unpacks SteamCMD into WorkingDirectory, creating the folder if needed. It
        /// returns whether the binary now exists, not whether the download succeeded.
        /// </summary>
        public async Task<bool> FetchSteamCMD(IRunningTasksManager taskMgr)
        {
            if (WorkingDirectory == null)
            {
                throw new InvalidOperationException("The working directory for SteamCMD was not set!");
            }

            // Check if the files don't exist
            if (!Directory.Exists(WorkingDirectory))
            {
                Directory.CreateDirectory(WorkingDirectory);
            }

            var SteamCMDDownloadTask = taskMgr.CreateTask("SteamCMD Download", "Downloading SteamCMD", false, true, false);

            // Only Windows and Linux have entries, so indexing with another OS value throws
            // KeyNotFoundException.
            var downloadUrl = SteamCMDDownloadURIs[OS];
            string targetFile = "steamcmddl.tmp";
            var downloadTo = Path.Combine(WorkingDirectory, targetFile);
            Logger.Debug($"Saving {downloadUrl} to {downloadTo}");

            // Download SteamCMD
            if (
                await Utilities.DownloadFileWithProgressAsync(
                    downloadUrl,
                    downloadTo,
                    SteamCMDDownloadTask
                )
            )
            {
                // The unpack method follows the real runtime OS: zip extraction on Windows, tar
                // elsewhere.
                if (OperatingSystem.IsWindows())
                {
                    try
                    {
                        await Utilities.ExtractZipArchiveAsync(downloadTo, WorkingDirectory, overwrite: true);
                    }
                    catch (Exception ex)
                    {
                        Logger.WriteException(ex);
                        return false;
                    }
                }
                else
                {
                    // tar runs inside WorkingDirectory, so the archive is named by its bare file
                    // name.
                    await Utilities.RunUtilityAsync( Utilities.UnixUtils.tar, $"zxf \"{targetFile}\"", Path.GetFullPath(WorkingDirectory));
                }

                // The temporary archive is removed before the arm64 link is checked; a failed
                // download skips this block and leaves the task unended here.
                File.Delete(downloadTo);
                FixupArm64SteamCMDPath();

                SteamCMDDownloadTask.End(TaskState.Completed);
            }

            return SteamCMDIsInstalled;
        }

        /// <summary>
        /// On arm64 hosts, creates a "linuxarm64" symlink to whichever of linux64 or linux32
        /// holds the steamcmd binary.
        /// </summary>
        private void FixupArm64SteamCMDPath()
        {
            // Applies only on non-Windows ARM64 hosts with a known WorkingDirectory.
            if (OS == SupportedOS.Windows || SystemType != Architecture.ARM64 || WorkingDirectory == null)
            {
                return;
            }

            try
            {
                var linuxArm64 = Path.Combine(WorkingDirectory, "linuxarm64");
                // Takes linux64 first, then linux32, whichever holds a steamcmd file; with
                // neither, nothing is done.
                var payloadDir = new[] { "linux64", "linux32" }.FirstOrDefault(
                    dir => File.Exists(Path.Combine(WorkingDirectory, dir, "steamcmd")));
                if (payloadDir == null)
                {
                    return;
                }

                var existing = new DirectoryInfo(linuxArm64);
                // An existing link to the same folder is kept; a link to another folder is deleted
                // and recreated.
                if (existing.LinkTarget != null)
                {
                    if (existing.LinkTarget == payloadDir)
                    {
                        return;
                    }
                    existing.Delete();
                }
                else if (existing.Exists)
                {
                    // A real directory named linuxarm64 is left untouched.
                    return;
                }

                // The target is relative, so the link resolves inside WorkingDirectory even if
                // that folder moves.
                Directory.CreateSymbolicLink(linuxArm64, payloadDir);
                Logger.Info($"Created SteamCMD arm64 compatibility symlink: linuxarm64 -> {payloadDir}");
            }
            catch (Exception ex)
            {
                // Not fatal
                Logger.Warning($"Couldn't create the SteamCMD arm64 compatibility symlink: {ex.Message}");
            }
        }

        /// <summary>
        /// True when the OS-specific launcher exists under WorkingDirectory; it throws while
        /// WorkingDirectory is null.
        /// </summary>
        public bool SteamCMDIsInstalled => File.Exists(Path.Combine(WorkingDirectory, SteamCMDAppPath[OS]));

        /// <summary>
        /// Returns the task at once while the update runs in the background; a null workshop list
        /// falls back to the list in settings.
        /// </summary>
        public RunningTask UpdateAndInstallApplication(string appName, string betaTag = "", List<string> WorkshopItemIDs = null)
        {
            var task = taskmgr.CreateTask("Updating...", "Updating " + appName, true, true, true);

            task.FastDismiss = true;

            task.RunAsync(async t => await UpdateAndInstall(appName, betaTag, WorkshopItemIDs ?? settings.SteamWorkshop.WorkshopItemIDs, task));

            return task;
        }
 
        /// <summary>
        /// Same as UpdateAndInstallApplication, but flagged as a retry, and the task name shows
        /// attempt RetryAttempts + 1 of the configured limit.
        /// </summary>
        private RunningTask RetryInstallApplication(
            string appName,
            string betaTag,
            IEnumerable<string> WorkshopItemIDs = null
        )
        {
            var task = taskmgr.CreateTask(
                "Updating...",
                $"Updating {appName} (Retry attempt {RetryAttempts + 1} of {settings.SteamUpdateSettings.AutomaticRetryLimit})",
                true,
                true,
                true
            );

            task.FastDismiss = true;

            task.RunAsync(
                async t =>
                    await UpdateAndInstall(
                        appName,
                        betaTag,
                        WorkshopItemIDs ?? settings.SteamWorkshop.WorkshopItemIDs,
                        task,
                        isRetry: true
                    )
            );

            return task;
        }

        /// <summary>
        /// Runs a full update: credential check, SteamCMD download if needed, depot selection, the
        /// base phase with one optional rerun, then the workshop phases in groups, ending the task
        /// and raising the final progress event.
        /// </summary>
        private async Task<ActionResult> UpdateAndInstall(string appName, string betaTag = "", IEnumerable<string> WorkshopItemIDs = null, RunningTask task = null, bool isRetry = false)
        {
            if (taskmgr == null)
            {
                throw new InvalidOperationException("Task manager not inited!");
            }

            // Only one update may hold UpdateTask; a second call returns Success and leaves the
            // running update alone.
            if (UpdateTask != null)
            {
                Logger.Warning(new RawString("Update already in progress, ignoring..."));
                return ActionResult.Success;
            }

            UpdateTask = task;
            
            // Lets a Stop request from the panel kill SteamCMD.
            UpdateTask.StateChanged += UpdateTask_StateChanged;

            // Forces the first progress line of this update to restart the speed clock.
            LastUpdateTask = "";

            if (string.IsNullOrWhiteSpace(InstallDir))
            {
                InstallDir = CurrentApp.ID.ToString();
            }

            // For app ID 1007, neither phase requires a login and the workshop phase is skipped.
            bool toolDownload = CurrentApp.ID == 1007;
            // Blank IDs are removed, and a null list becomes empty.
            var workshopItems = (WorkshopItemIDs?.Where(i => !string.IsNullOrWhiteSpace(i))?.ToList()) ?? Enumerable.Empty<string>();

            // The base update needs a login unless the app allows anonymous login; the workshop
            // phase needs one when the app requires a login for workshop items.
            bool baseRequiresLogin = !toolDownload && CurrentApp.AnonymousLogin != true;
            bool workshopRequiresLogin = !toolDownload && workshopItems.Any() && CurrentApp.WorkshopLogin == true;

            var originalUsername = Username;
            var originalPassword = Password;

            // Fails before any download when a needed phase requires a login but no password is
            // set; a suppressed workshop phase does not count.
            if ((baseRequiresLogin || (!SuppressModDownloads && workshopRequiresLogin)) &&
                string.IsNullOrWhiteSpace(originalPassword))
            {
                Logger.Warning(new RawString("Steam login required: enter Steam credentials in the panel to continue the update."));
                messages.Push("steam_NoUsernamePassword");
                UpdateTask.End(TaskState.Aborted, "Steam login required");
                UpdateTask = null;
                return ActionResult.Failure;
            }

            // A fresh update restarts the retry count; only retries increment it.
            if (isRetry)
            {
                RetryAttempts++;
            }
            else
            {
                RetryAttempts = 0;
            }

            // SteamCMD is downloaded on first use; a failure ends the task and raises an error
            // progress event.
            if (!SteamCMDIsInstalled)
            {
                // We need to download SteamCMD first!
                var steamCMDSuccess = await FetchSteamCMD(taskmgr);

                if (!steamCMDSuccess)
                {
                    UpdateProgressChange?.Invoke(this, new UpdateProgressChangedEventArgs(0, false, true));
                    UpdateTask?.End(TaskState.Failed);
                    Logger.Error(new RawString("Could not download SteamCMD."));
                    return ActionResult.FailureReason("Could not download SteamCMD");
                }
            }

            // For depot apps this asks the appinfo API which depots differ from their recorded
            // manifests and fills pinnedDepotManifests; the script and InstallDownloadedDepots
            // both read the result.
            pendingDepots = CurrentApp.Depots?.Count > 0 ? GetOutdatedDepots(await GetAppManifestData(), betaTag) : [];

            ActionResult result;
            // When every listed depot is current, the base phase is skipped and counts as success.
            if (CurrentApp.Depots?.Count > 0 && pendingDepots.Count == 0)
            {
                Logger.Info(new RawString("All Steam depots are already up to date."));
                result = ActionResult.Success;
            }
            else
            {
                // Base phase: log in with the account unless the app allows anonymous login.
                try
                {
                    // Example: AnonymousLogin true gives "anonymous" with an empty password here,
                    // while the workshop phase may still use the account.
                    Username = baseRequiresLogin ? originalUsername : "anonymous";
                    Password = baseRequiresLogin ? originalPassword : "";
                    result = await UpdateApp(appName, betaTag, null);

                    // The rerun happens once only; UpdateApp cleared the flag at its start, and a
                    // second occurrence just leaves a failed result.
                    if (missingConfigRetryDue)
                    {
                        Logger.Warning(new RawString("Retrying update once due to SteamCMD 'Missing configuration' first-run bug."));
                        // The password is set again because PasswordPrompt may have cleared it
                        // during the first run.
                        Password = baseRequiresLogin ? originalPassword : "";
                        result = await UpdateApp(appName, betaTag, null);
                    }
                }
                finally
                {
                    // The caller's credentials come back whatever the phase did, including after
                    // exceptions.
                    Username = originalUsername;
                    Password = originalPassword;
                }
            }

            // The workshop phase needs items, no suppression, a non-tool app and a live task;
            // after an Abort, UpdateTask is null and the phase is skipped.
            if (!toolDownload && workshopItems.Any() && !SuppressModDownloads && UpdateTask != null)
            {
                Logger.Info(new RawString("Downloading steam workshop items..."));
                UpdateTask.Name = "Installing Workshop Items...";
                // Batch downloads into groups of no more than five to give more detailed feedback.
                var grouped = workshopItems.Select((x, i) => new { Index = i, Value = x })
                                   .GroupBy(x => x.Index / 5)
                                   .Select(x => x.Select(v => v.Value).ToList())
                                   .ToList();

                // Groups hold up to five IDs each, so 12 IDs give runs of 5, 5 and 2. Remaining
                // groups are skipped once the task is stopped or cleared.
                foreach (var modIdGroup in grouped)
                {
                    if (UpdateTask == null || UpdateTask.State == TaskState.Stopped)
                    {
                        break;
                    }

                    Logger.Info($"Downloading items {string.Join(",", modIdGroup)}...");
                    try
                    {
                        // Workshop runs log in with the account only when the app requires it.
                        Username = workshopRequiresLogin ? originalUsername : "anonymous";
                        Password = workshopRequiresLogin ? originalPassword : "";
                        var modResult = await UpdateApp(appName, betaTag, modIdGroup);
                        // The first failure is kept; later workshop results replace only a
                        // successful result.
                        if (result.Status)
                        {
                            result = modResult;
                        }
                    }
                    finally
                    {
                        Username = originalUsername;
                        Password = originalPassword;
                    }
                }
            }

            // The final event reports Finished on success and Error otherwise, with progress at
            // 100 in both cases.
            if (result.Status)
            {
                UpdateProgressChange?.Invoke(this, new UpdateProgressChangedEventArgs(100, true, false));
            }
            else
            {
                UpdateProgressChange?.Invoke(this, new UpdateProgressChangedEventArgs(100, false, true));
            }

            // A task that is still ongoing is completed, and any other state, such as Failed or
            // Stopped set by a handler, is kept with its reason.
            UpdateTask?.End(UpdateTask.State == TaskState.Ongoing ? TaskState.Completed : UpdateTask.State, UpdateTask.Reason);
            UpdateTask = null;
            return result;
        }

        /// <summary>
        /// On Stopping, SteamCMD is killed, the task is ended as Stopped and this handler
        /// unsubscribes itself.
        /// </summary>
        private void UpdateTask_StateChanged(object sender, TaskStateChangedEventArgs e)
        {
            if (e.NewState == TaskState.Stopping)
            {
                proc?.Kill();
                if (UpdateTask == null)
                {
                    return;
                }

                UpdateTask.End(TaskState.Stopped, "");
                UpdateTask.StateChanged -= UpdateTask_StateChanged;
            }
        }

        /// <summary>
        /// Runs one SteamCMD process for one phase and interprets the outcome. A null
        /// WorkshopItemIDs means the base phase; a list means one workshop group.
        /// </summary>
        internal async Task<ActionResult> UpdateApp(
            string appName,
            string betaTag,
            IEnumerable<string> WorkshopItemIDs
        )
        {
            // Let's not run two SteamCMD processes at once - better check first
            if (!await updateAppSemaphore.WaitAsync(0))
            {
                // The semaphore is taken with a zero timeout, so an overlapping call fails
                // immediately.
                return ActionResult.FailureReason("An update is currently in progress");
            }

            try
            {
                if (CurrentApp == null)
                {
                    return ActionResult.FailureReason("CurrentApp hasn't been set!");
                }

                if (WorkingDirectory == null)
                {
                    return ActionResult.FailureReason("The working directory for SteamCMD was not set!");
                }

                // Resets the per-run results that the output handlers fill in, so earlier runs
                // cannot leak into this one.
                ExitState = SteamUpdateState.Success;
                missingConfigRetryDue = false;
                downloadedDepots.Clear();

                // Rechecks the arm64 link before each run in case SteamCMD's folders have changed.
                FixupArm64SteamCMDPath();
                proc = new()
                {
                    Win32RequiresConsoleAssistant = true,
                    LinuxRequiresBufferFix = true,
                    SensitiveCommandLine = false,
                    MetricsMontioring = false
                };

                // Setup the SteamCMD script
                var filename = Path.Combine(WorkingDirectory, SteamCMDAppPath[OS]);
                // The script sits in WorkingDirectory, which is also the process's working
                // directory, so the argument below can use the bare file name.
                var scriptFile = Path.Combine(WorkingDirectory, "steamscript.dat");
                var fileContents = GenerateSteamCMDScript(betaTag, WorkshopItemIDs);
                await File.WriteAllLinesAsync(scriptFile, fileContents);

                Logger.Debug($"Running {filename} +runscript {scriptFile}");
                // The beta password is masked in the logged script.
                Logger.Debug($"fileContents: {string.Join("\n", fileContents.Select(line => Regex.Replace(line, @"-betapassword \S+", "-betapassword ********")))}");
                proc.StartInfo = new ProcessStartInfo
                {
                    RedirectStandardOutput = true,
                    RedirectStandardInput = true,
                    RedirectStandardError = true,
                    Arguments = $"+runscript steamscript.dat",
                    WorkingDirectory = WorkingDirectory,
                    FileName = filename,
                    CreateNoWindow = true,
                    UseShellExecute = false,
                    ErrorDialog = false
                };

                // Output and error lines arrive on handler threads while WaitForExitAsync is
                // pending.
                proc.EnableRaisingEvents = true;
                proc.OutputDataReceived += Proc_OutputDataReceived;
                proc.ErrorDataReceived += Proc_ErrorDataReceived;

                try
                {
                    proc.Start();
                }
                catch (Exception ex)
                {
                    Logger.WriteException(ex);
                    return ActionResult.FailureReason($"Couldn't run steamcmd to update application: {ex.Message}");
                }

                try
                {
                    // Reading starts only after Start; a failure here deletes the script and
                    // returns.
                    proc.BeginOutputReadLine();
                    proc.BeginErrorReadLine();
                }
                catch (Exception ex)
                {
                    File.Delete(scriptFile);
                    Logger.WriteException(ex);
                    return ActionResult.FailureReason("Unable to read output from srcds process, update progress will not be available.");
                }

                // Restarts the speed clock so that time spent before launch is not counted.
                StartUpdateTime = DateTime.UtcNow;

                ActionResult result;
                try
                {
                    await proc.WaitForExitAsync();

                    // SteamCMD occasionally exits nonzero even after %100 download succeeds. Check ExitState.
                    if (ExitState != SteamUpdateState.Success)
                    {
                        Logger.Warning($"SteamCMD last reported exit state was {ExitState}");
                    }

                    // The exit code alone decides this result; ExitState is only logged here and
                    // is checked below.
                    result = proc.ExitCode == 0 ? ActionResult.Success : ActionResult.FailureReason($"SteamCMD failed with exit code {proc.ExitCode} ({ExitState})");
                }
                catch (Exception e)
                {
                    result = ActionResult.FailureReason($"SteamCMD could not be executed: {e.Message}");
                }
                finally
                {
                    // Kept scripts are renamed with a local timestamp, overwriting any file of the
                    // same name.
                    if (!settings.SteamUpdateSettings.KeepSteamCMDScripts)
                    {
                        File.Delete(scriptFile);
                    }
                    else
                    {
                        File.Move(scriptFile, $"{scriptFile}-{DateTime.Now:yyyyMMdd-HHmmss}.dat", true);
                    }
                }

                // Follow-up work needs both a Success ExitState and no missing-configuration
                // report; otherwise the retry or failure path runs.
                if (ExitState == SteamUpdateState.Success && !missingConfigRetryDue)
                {
                    Logger.Info(
                        new RawString("SteamCMD Update successful")
                    );

                    // Depot files are moved into place only after the base phase, and only when
                    // depots were pending.
                    if (WorkshopItemIDs == null && pendingDepots.Count > 0)
                    {
                        result = InstallDownloadedDepots();
                    }

                    // Workshop links are refreshed only for workshop phases with a link folder
                    // configured.
                    if (WorkshopItemIDs?.Any() == true && !string.IsNullOrWhiteSpace(SteamWorkshopInstallDir))
                    {
                        await SyncWorkshopItems(WorkshopItemIDs);
                    }
                }
                else
                {
                    // Reported as a failure without the automatic retry, because UpdateAndInstall
                    // performs its own single rerun.
                    if (missingConfigRetryDue)
                    {
                        return ActionResult.FailureReason(
                            $"SteamCMD missing configuration"
                        );
                    }

                    // With automatic retry turned off, the result from the exit code is returned
                    // unchanged.
                    if (settings.SteamUpdateSettings.AutomaticallyRetryOnFailure)
                    {
                        Logger.Warning($"Steamcmd update failure - {ExitState}");
                        if (RetryAttempts < settings.SteamUpdateSettings.AutomaticRetryLimit)
                        {
                            // Starts a retry as a new background task.
                            result = RetryInstallApplication(appName, betaTag, WorkshopItemIDs);
                        }
                        else
                        {
                            // At the limit, the counter is reset so that the next manual update
                            // starts from zero.
                            RetryAttempts = 0;
                            return ActionResult.FailureReason($"Retry limit reached");
                        }
                    }
                }

                return result;
            }
            finally
            {
                // Released on every return path, including early ones.
                updateAppSemaphore.Release();
            }
        }

        /// <summary>
        /// Links each downloaded workshop item's content folder into SteamWorkshopInstallDir under
        /// its ID, creating the folder first.
        /// </summary>
        private async Task SyncWorkshopItems(IEnumerable<string> WorkshopItemIDs)
        {
            Logger.Info("Syncing steam workshop items...");

            if (!Directory.Exists(SteamWorkshopInstallDir))
            {
                Directory.CreateDirectory(SteamWorkshopInstallDir);
            }

            // Delete previously linked workshop items which no longer exist anymore
            foreach (var workshopPath in Directory.GetDirectories(SteamWorkshopInstallDir))
            {
                var workshopPathFull = Path.Combine(SteamWorkshopInstallDir, workshopPath);
                if (!Directory.Exists(workshopPathFull))
                {
                    Logger.Info($"Removing deleted workshop item {workshopPath} from {workshopPathFull}");
                    Directory.Delete(workshopPathFull);
                }
            }

            // Add links for downloaded mods
            foreach (var id in WorkshopItemIDs)
            {
                // IDs must be ASCII digits after trimming; anything else is skipped with a
                // warning.
                if (!id.Trim().All(char.IsAsciiDigit))
                {
                    Logger.Warning($"Skipping invalid workshop item ID {id}");
                    continue;
                }

                // SteamCMD stores items under steamapps/workshop/content/<ClientAppID>/<id> inside
                // the install folder.
                var installDir = Path.GetFullPath(
                    Path.Combine(
                        WorkingDirectory,
                        InstallDir,
                        "steamapps",
                        "workshop",
                        "content",
                        CurrentApp.ClientAppID.ToString(),
                        id
                    )
                );

                var destDir = Path.GetFullPath(Path.Combine(SteamWorkshopInstallDir, id));

                // A link is made only when the content exists and nothing is at the destination
                // yet, so existing links are kept.
                if (Directory.Exists(installDir) && !Directory.Exists(destDir))
                {
                    Logger.Info($"Linking workshop item {id} from {installDir} to {destDir}");

                    int code;
                    // Linux uses a symbolic link; every other OS uses a directory junction through
                    // cmd.exe.
                    if (OperatingSystem.IsLinux())
                    {
                        code = await Utilities.RunUtilityAsync("ln", $"-s \"{installDir}\" \"{destDir}\"", WorkingDirectory);
                    }
                    else
                    {
                        code = await Utilities.RunUtilityAsync("cmd.exe", $"/C mklink /J \"{destDir}\" \"{installDir}\"", "");
                    }

                    // The first failed link stops the loop, leaving later items unlinked.
                    if (code != 0)
                    {
                        Logger.Error($"Failed to create symlink, return code {code}");
                        return;
                    }
                }
            }
        }

        // ---------------------------------------------------------------------
        // Depot branch resolution
        //
        // Apps that list depot IDs are updated with `download_depot`, one depot at a
        // time. Each depot's manifest is read from the appinfo API for the chosen
        // branch (falling back to the public branch), and only depots whose installed
        // manifest differs are fetched.
        // ---------------------------------------------------------------------

        // "Depot download complete : "<steamapps>/content/.../depot_<depotId>" (manifest <manifestId>)"
        public static readonly Regex DepotCompleteRegex = new Regex(
            @"^Depot download complete : ""(?<Path>.*?depot_(?<Depot>\d+))"" \(manifest (?<Manifest>\d+)\)"
        );

        // Depot IDs to fetch for the current update, and the manifest GID pinned per depot
        // from the appinfo API for the chosen branch
        private List<string> pendingDepots = [];
        private readonly Dictionary<string, string> pinnedDepotManifests = [];

        // Depot contents SteamCMD reported, depot ID => (downloaded content folder, manifest ID)
        private readonly Dictionary<string, (string Path, string ManifestId)> downloadedDepots = [];

        /// <summary>
        /// Archive download locations, keyed by host OS.
        /// </summary>
        private readonly Dictionary<SupportedOS, string> SteamCMDDownloadURIs = new Dictionary<SupportedOS, string>
        {
            { SupportedOS.Windows, "https://steamcdn-a.akamaihd.net/client/installer/steamcmd.zip" },
            { SupportedOS.Linux, "https://steamcdn-a.akamaihd.net/client/installer/steamcmd_linux.tar.gz" }
        };

        /// <summary>
        /// Launcher path relative to WorkingDirectory, per OS.
        /// </summary>
        private readonly Dictionary<SupportedOS, string> SteamCMDAppPath = new Dictionary<SupportedOS, string>
        {
            { SupportedOS.Windows, "steamcmd.exe" },
            { SupportedOS.Linux, "steamcmd.sh" },
            { SupportedOS.FreeBSD, "steamcmd.sh" },
            { SupportedOS.MacOS, "steamcmd.sh" }
        };

        /// <summary>
        /// Example: with InstallDir "srv", app 740 and depot 741, this gives
        /// &lt;WorkingDirectory&gt;/srv/steamapps/depotmanifest_740_741.txt.
        /// </summary>
        private string DepotManifestFile(string depot)
        {
            // Record of the manifest last installed for a depot; written only after the depot's
            // files have been moved into the install folder.
            return Path.GetFullPath(Path.Combine(
                WorkingDirectory, string.IsNullOrWhiteSpace(InstallDir) ? CurrentApp.ID.ToString() : InstallDir, "steamapps", $"depotmanifest_{CurrentApp.ID}_{depot}.txt"
            ));
        }

        // "Depot download complete : ..." - the files now sit in SteamCMD's depot_<id>
        // content folder; the caller moves them into the install dir, then records them.
        private bool DepotDownloaded(Match match)
        {
            // Off Windows, backslashes in the reported path are turned into forward slashes.
            var contentFolder = OS == SupportedOS.Windows
                ? match.Groups["Path"].Value
                : match.Groups["Path"].Value.Replace('\\', '/');

            // Keyed by depot ID, so a depot reported twice keeps the last path and manifest.
            downloadedDepots[match.Groups["Depot"].Value] = (
                contentFolder,
                match.Groups["Manifest"].Value
            );
            // Claims the line, so the catch-all error patterns after it are not tested.
            return true;
        }

        // Depots whose installed GID differs from the target GID on the chosen branch
        private List<string> GetOutdatedDepots(JObject latest, string branch)
        {
            // A blank branch means "public".
            branch = string.IsNullOrWhiteSpace(branch) ? "public" : branch;
            // Pins are rebuilt on each call, so none survive from an earlier branch or app.
            pinnedDepotManifests.Clear();

            return (CurrentApp.Depots ?? new List<string>()).Where(depot =>
            {
                // Pins record only named-branch manifests; public-branch IDs are compared but not
                // pinned.
                var (manifestId, pin) = ResolveDepotManifest(latest, CurrentApp.ID, depot, branch);
                if (pin)
                {
                    pinnedDepotManifests[depot] = manifestId;
                }
                else if (branch != "public" && latest != null)
                {
                    // Not on the chosen branch - use the public branch.
                    Logger.Warning($"Depot {depot} has no visible manifest on branch '{branch}'; using public.");
                }

                // A missing record file means the depot has never been installed through this
                // code.
                var installedIdPath = DepotManifestFile(depot);
                var installedId = File.Exists(installedIdPath) ? File.ReadAllText(
                    installedIdPath
                ).Trim() : null;

                // No appinfo API - can't compare, so the depot is fetched again
                if (installedId != null && manifestId == null && latest == null)
                {
                    Logger.Warning($"No manifest info for depot {depot}; downloading it again.");
                }

                // Examples: no record gives true; record "5" with target "7" gives true; record
                // "5" with no target gives false when the API answered and true when it did not.
                return IsDepotOutdated(installedId, manifestId, latest != null);
            }).ToList();
        }

        /// <summary>
        /// A depot needs downloading when it was never installed or its installed manifest differs
        /// from the target manifest. Without a target manifest, it is only fetched again when the
        /// API could not be reached.
        /// </summary>
        public static bool IsDepotOutdated(string installed, string target, bool apiReachable) =>
            installed == null ? true : target != null ? installed != target : !apiReachable;

        /// <summary>
        /// The manifest ID to fetch for a depot under a branch, from the appinfo API.
        /// Falls back to the public branch when the depot is absent from the chosen branch's entry.
        /// Returns the manifest ID, and whether it was pinned from a named branch.
        /// </summary>
        public static (string ManifestId, bool Pinned) ResolveDepotManifest(
            JObject appInfo, int appId, string depot, string branch)
        {
            // The public branch is never pinned, so its depots download without a manifest
            // argument.
            if (branch == "public")
            {
                return (GetDepotManifestId(appInfo, appId, depot, "public"), Pinned: false);
            }

            var id = GetDepotManifestId(appInfo, appId, depot, branch);
            // A named branch with no entry for the depot falls back to the public manifest,
            // unpinned.
            return id == null
                ? (GetDepotManifestId(appInfo, appId, depot, "public"), Pinned: false)
                : (ManifestId: id, Pinned: true);
        }

        public static string GetDepotManifestId(JObject appInfo, int appId, string depot, string branch)
        {
            // Reads data.<appId>.depots.<depot>.manifests.<branch>; any missing level yields null.
            var entry = appInfo?["data"]?[$"{appId}"]?["depots"]?[depot]?["manifests"]?[branch];
            // A manifest entry is either an object holding the gid or the gid itself
            return (string)(entry is JObject obj ? obj["gid"] : entry);
        }

        // Moves every fetched depot's files from SteamCMD's depot_<id> content folder into
        // the app's install folder, then records the installed manifest ID.
        private ActionResult InstallDownloadedDepots()
        {
            // The install folder is resolved the same way the script's force_install_dir was set.
            var installDir = Path.GetFullPath(Path.Combine(WorkingDirectory, InstallDir));

            foreach (var depot in pendingDepots)
            {
                // The first pending depot that SteamCMD did not report stops the install, and
                // later depots stay unmoved.
                if (!downloadedDepots.TryGetValue(depot, out var download))
                {
                    return ActionResult.FailureReason($"Depot {depot} did not download");
                }

                try
                {
                    Logger.Info($"Installing depot {depot} to {installDir}");
                    MergeDirectoryInto(download.Path, installDir);

                    // The record is written only after the merge succeeds, so a failed move leaves
                    // the depot counted as outdated.
                    var path = DepotManifestFile(depot);
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    File.WriteAllText(path, download.ManifestId);
                }
                catch (Exception ex)
                {
                    Logger.WriteException(ex);
                    return ActionResult.FailureReason($"Couldn't install depot {depot}: {ex.Message}");
                }
            }

            return ActionResult.Success;
        }

        /// <summary>
        /// Moves everything under source into target, overwriting existing files and leaving
        /// unrelated install content alone. Nested folders are recreated; Directory.Move is
        /// avoided so an existing target merges rather than throwing.
        /// </summary>
        public static void MergeDirectoryInto(string source, string target)
        {
            // All subfolders are created first, so every file move below has an existing
            // destination folder.
            foreach (var directory in Directory.EnumerateDirectories(source, "*", SearchOption.AllDirectories))
            {
                Directory.CreateDirectory(Path.Combine(target, Path.GetRelativePath(source, directory)));
            }

            // Creates the target itself even when the source has no subfolders.
            Directory.CreateDirectory(target);

            // Files with the same relative path are overwritten; other files in the target are
            // left in place.
            foreach (var file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
            {
                File.Move(file, Path.Combine(target, Path.GetRelativePath(source, file)), overwrite: true);
            }

            // Removes the emptied source tree, including its now-empty folders.
            Directory.Delete(source, recursive: true);
        }

        /// <summary>
        /// SteamCMD's stderr lines are logged as warnings; a null line marks the end of the stream.
        /// </summary>
        private void Proc_ErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
            if (e.Data == null)
            {
                return;
            }
            Logger.Warning(new RawString(e.Data));
        }

        /// <summary>
        /// Unclaimed stdout lines go to the debug log; a null line marks the end of the stream.
        /// </summary>
        private void Proc_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            if (e.Data == null)
            {
                return;
            }

            if (!ProcessOutput(e.Data))
            {
                Logger.Debug(new RawString(e.Data));
            }
        }

        /// <summary>
        /// Does nothing without an active task; otherwise it ends the task, clears UpdateTask and
        /// closes the process handle.
        /// </summary>
        public void Abort(
            TaskState State = TaskState.Failed,
            string Reason = null
        )
        {
            if (UpdateTask != null)
            {
                UpdateTask.End(State, Reason);
                UpdateTask = null;
                proc?.Close();
            }
        }

        private static readonly DateTime Epoch = DateTime.UnixEpoch;

        /// <summary>
        /// Seconds since the Unix epoch in UTC; for example, 86400 is one day after the epoch.
        /// </summary>
        public static DateTime UnixTimeToDateTime(int seconds)
        {
            return Epoch.AddSeconds(seconds);
        }

        /// <summary>
        /// Depot apps always use the depot comparison whatever the configured method; an unknown
        /// method reports no update.
        /// </summary>
        public Task<bool> CheckForUpdates()
        {
            return CurrentApp?.Depots?.Count > 0
                ? CheckForDepotUpdates()
                : settings.SteamUpdateSettings.UpdateCheckMethod switch
                {
                    SteamCMDSettings.UpdateCheckMethod.ByTimestamp => CheckForUpdatesByUpdateDate(),
                    SteamCMDSettings.UpdateCheckMethod.ByBuildID => CheckForUpdatesByBuildID(),
                    _ => Task.FromResult(false)
                };
        }

        /// <summary>
        /// True when at least one depot differs from its recorded manifest on BetaTag's branch; API
        /// failures and exceptions return false.
        /// </summary>
        public async Task<bool> CheckForDepotUpdates()
        {
            try
            {
                var manifestData = await GetAppManifestData();
                if (manifestData == null)
                {
                    Logger.Error($"Failed to retrieve latest version info for {CurrentApp.ID}.");
                    return false;
                }

                // This also refreshes pinnedDepotManifests as a side effect.
                return GetOutdatedDepots(manifestData, CurrentApp.BetaTag).Count > 0;
            }
            catch (Exception ex)
            {
                Logger.Error($"An error occurred while checking for updates: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// Compares the local manifest's LastUpdated with the branch's timeupdated from the API,
        /// both as Unix seconds.
        /// </summary>
        public async Task<bool> CheckForUpdatesByUpdateDate()
        {
            try
            {
                if (CurrentApp == null)
                {
                    Logger.Error("CurrentApp is null. Cannot check for updates.");
                    return false;
                }

                Logger.Info($"Checking current version info for {CurrentApp.ID}...");
                var currentManifest = await GetCurrentAppManifest();
                if (currentManifest == null)
                {
                    Logger.Error("Failed to get current app manifest.");
                    return false;
                }

                // A missing value becomes 0, which is treated as unreadable, so the check stops.
                var currentTimeUpdated = Convert.ToInt32(currentManifest["AppState"]?["LastUpdated"] ?? 0);
                if (currentTimeUpdated == 0)
                {
                    Logger.Error($"Failed to retrieve current version info for {CurrentApp.ID}.");
                    return false;
                }

                var currentVersionTimestamp = UnixTimeToDateTime(currentTimeUpdated);
                Logger.Info($"Checking latest version info for {CurrentApp.ID}...");
                var latestManifestData = await GetAppManifestData();

                // A null API response or a missing branch gives 0 here, and the check stops.
                var latestTimeUpdated = Convert.ToInt32(latestManifestData?["data"]?[CurrentApp.ID.ToString()]?["depots"]?["branches"]?[CurrentApp.BetaTag ?? "public"]?["timeupdated"] ?? 0);
                if (latestTimeUpdated == 0)
                {
                    Logger.Error($"Failed to retrieve latest version info for {CurrentApp.ID}.");
                    return false;
                }

                var latestVersionTimestamp = UnixTimeToDateTime(latestTimeUpdated);
                Logger.Info($"Checked updates for {CurrentApp.ID} - current timestamp is {currentVersionTimestamp} - latest version is {latestVersionTimestamp}");

                // Only a strictly newer remote timestamp counts as an update.
                return latestTimeUpdated > currentTimeUpdated;
            }
            catch (Exception ex)
            {
                Logger.Error($"An error occurred while checking for updates: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// Compares the local manifest's buildid with the branch's buildid from the API.
        /// </summary>
        public async Task<bool> CheckForUpdatesByBuildID()
        {
            try
            {
                if (CurrentApp == null)
                {
                    Logger.Error("CurrentApp is null. Cannot check for updates.");
                    return false;
                }

                Logger.Info($"Checking current version info for {CurrentApp.ID}...");
                var currentManifest = await GetCurrentAppManifest();
                if (currentManifest == null)
                {
                    Logger.Error("Failed to get current app manifest.");
                    return false;
                }

                // GetCurrentAppManifest returns an empty object on failure, so the null check
                // above never fires and this 0 is what stops the check.
                var currentBuildId = Convert.ToInt32(currentManifest["AppState"]?["buildid"] ?? 0);
                if (currentBuildId == 0)
                {
                    Logger.Error("Current build ID is 0. Cannot check for updates.");
                    return false;
                }

                Logger.Debug($"BetaTag: {CurrentApp.BetaTag}");
                Logger.Debug($"Checking latest build info for {CurrentApp.ID}...");

                var latestManifestData = await GetAppManifestData();
                if (latestManifestData == null)
                {
                    Logger.Error("Failed to get latest app manifest data.");
                    return false;
                }

                var latestBuildId = Convert.ToInt32(latestManifestData["data"]?[CurrentApp.ID.ToString()]?["depots"]?["branches"]?[CurrentApp.BetaTag ?? "public"]?["buildid"] ?? 0);
                if (latestBuildId == 0)
                {
                    Logger.Error("Latest build ID is 0. Cannot check for updates.");
                    return false;
                }

                Logger.Info($"Checked updates for {CurrentApp.ID} - current build is {currentBuildId} - latest build is {latestBuildId}");

                // Only a strictly higher remote build ID counts as an update.
                return latestBuildId > currentBuildId;
            }
            catch (Exception ex)
            {
                Logger.Error($"An error occurred while checking for updates: {ex.Message}");
                return false;
            }
        }
        
        /// <summary>
        /// Finds app manifest file in any location within the working directory
        /// </summary>
        public static string FindAppManifest(string workingDirectory, string installDir, int appId)
        {
            var manifestFile = $"appmanifest_{appId}.acf";
            // The expected location is <workingDirectory>/<installDir or
            // appId>/steamapps/appmanifest_<appId>.acf.
            var installPath = Path.Combine(workingDirectory, string.IsNullOrWhiteSpace(installDir) ? appId.ToString() : installDir, "steamapps", manifestFile);

            if (File.Exists(installPath))
            {
                return installPath;
            }

            // The fallback search covers the whole tree, skipping unreadable folders and reparse
            // points.
            var options = new EnumerationOptions
            {
                RecurseSubdirectories = true,
                IgnoreInaccessible = true,
                // This avoids following symlinks into the steamworkshop folder
                AttributesToSkip = FileAttributes.ReparsePoint
            };

            // Returns the first match in enumeration order, or null.
            return Directory.EnumerateFiles(workingDirectory, manifestFile, options).FirstOrDefault();
        }

        /// <summary>
        /// Returns an empty object rather than null when the file is missing or unparsable; callers
        /// then find no values.
        /// </summary>
        public async Task<JObject> GetCurrentAppManifest()
        {
            var filePath = FindAppManifest(WorkingDirectory, InstallDir, CurrentApp.ID);
            if (filePath == null)
            {
                Logger.Error($"App manifest file not found in any location within {WorkingDirectory}");
                return new JObject();
            }

            try
            {
                // The .acf text is converted to JSON before parsing.
                return (JObject)JsonConvert.DeserializeObject(
                    JSONifySteamCMDOutput(await File.ReadAllTextAsync(filePath))
                );
            }
            catch (Exception ex)
            {
                Logger.Error($"Error reading or parsing app manifest file: {filePath}. Exception: {ex.Message}");
                return new JObject();
            }
        }

        /// <summary>
        /// Fetches the app's data from the appinfo API for CurrentApp's ID, with up to three
        /// attempts; returns null when all of them fail.
        /// </summary>
        public async Task<JObject> GetAppManifestData()
        {
            if (CurrentApp == null)
                throw new InvalidOperationException("CurrentApp hasn't been set!");

            var wc = new HttpClient();
            var SteamCMDAPI = $"https://api.steamcmd.net/v1/info/{CurrentApp.ID}";
            wc.DefaultRequestHeaders.Clear();
            wc.DefaultRequestHeaders.Add("user-agent", "CaldaNix-AMP-SteamCMDPlugin");

            // A failed attempt waits one second before the next, including after the third.
            for (int attempt = 0; attempt < 3; attempt++) // Limit attempts to avoid infinite loop
            {
                try
                {
                    string jsonResponse = await wc.GetStringAsync(SteamCMDAPI).ConfigureAwait(false);
                    Logger.Debug($"Got response from {SteamCMDAPI} - {jsonResponse}");

                    var response = JsonConvert.DeserializeObject<JObject>(jsonResponse);

                    // Only a response whose "status" is "success" is accepted; anything else
                    // counts as a failed attempt.
                    if (!string.IsNullOrWhiteSpace(jsonResponse) && (string)response["status"] == "success")
                    {
                        return response;
                    }

                    Logger.Error($"Failed to get response from {SteamCMDAPI} - {jsonResponse}");
                }
                catch (Exception ex)
                {
                    Logger.Error($"Failed to get response from {SteamCMDAPI} - {ex.Message}");
                }

                await Task.Delay(1000); // Wait before retrying
            }

            return null;
        }

        /// <summary>
        /// Turns SteamCMD key/value text into JSON. Example: "AppState" { "appid" "740" } becomes {
        /// "AppState": { "appid": "740" } }, with a colon after each key, a comma after each value
        /// line and the trailing comma before a closing brace removed.
        /// </summary>
        public static string JSONifySteamCMDOutput(string Input)
        {
            var Output = Input;
            // A leading "CPID: <n>" line is removed, keeping everything after it.
            if (Output.StartsWith("CPID"))
            {
                // Trim nonsense from steamcmd.net
                Output = Output.RegexReplace(
                    @"^CPID: \d+\s+(.+)",
                    "$1",
                    RegexOptions.Singleline
                );
            }

            // When a line starting "AppID" follows a closing-brace line, only the block after that
            // AppID line, up to the next closing brace at the start of a line, is kept.
            Output = Output.RegexReplace(
                @".+\n}\r?\nAppID.+?\r?\n(.+?\n}).+",
                "$1",
                RegexOptions.Singleline
            );
            // Removes // comments through the end of their line.
            Output = Output.RegexReplace(@"\s*\/\/.+$", "", RegexOptions.Multiline);
            // A quoted key at the start of a line, followed by whitespace or a line break, gets a
            // colon after it.
            Output = Output.RegexReplace(
                "^(\\s*)(\"[\\w\\d\\-_\\.]+?\")(\\r?\\n|\\s)",
                "$1$2:$3",
                RegexOptions.Multiline
            );
            // A line ending in a quote gets a comma, so values are separated.
            Output = Output.RegexReplace("\"\\r?\\n", "\",\r\n", RegexOptions.Multiline);
            // A closing brace followed by another quoted key gets a comma.
            Output = Output.RegexReplace(
                "}(\\r?\\n^\\s*\")",
                "},$1",
                RegexOptions.Multiline
            );
            // Removes the comma left before a closing brace, which JSON does not allow.
            Output = Output.RegexReplace(",(\\r?\\n\\s*})", "$1", RegexOptions.Multiline);
            // Doubles every backslash so that Windows paths survive as JSON string escapes.
            Output = Output.RegexReplace(@"\\", @"\\", RegexOptions.Multiline);
            // Wraps the result in braces, making the top-level key a property of one object.
            Output = "{\n" + Output + "}";
            return Output;
        }

        /// <summary>
        /// Disposes the last process, any pending Steam Guard timer and the update semaphore.
        /// </summary>
        public void Dispose()
        {
            proc?.Dispose();
            cancellationTokenSource?.Dispose();
            updateAppSemaphore?.Dispose();
        }
    }
}
