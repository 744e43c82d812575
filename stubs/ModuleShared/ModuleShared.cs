// Stand-in for ModuleShared, the API of the game-server management host that loads the plug-ins of 005, 021, 027 and
// 037. The host program is not in the repo and can't be had: these are only the members the plug-ins call, plain
// enough to let them run. PluginHost (PluginHost.cs) loads a plug-in as the host would. Licensed features and
// commercial-usage flags are what a test sets on InstanceInfo; nothing here passes a licence.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace ModuleShared
{
    /// <summary>The result of an action: its status and, when it failed, why.</summary>
    public class ActionResult
    {
        public bool Status { get; protected set; }
        public string Reason { get; protected set; }

        public ActionResult()
        {
        }

        public ActionResult(bool status, string reason = "")
        {
            Status = status;
            Reason = reason;
        }

        public static ActionResult Success => new ActionResult(true);

        public static ActionResult Failure => new ActionResult(false);

        /// <summary>A failure, with a page that tells more (and that page's title) when given.</summary>
        public static ActionResult FailureReason(string reason, string helpUrl = null, string helpTitle = null) => new ActionResult(false, reason);

        public override string ToString() => Status ? "Success" : "Failure: " + Reason;

        /// <summary>An action that is done at once, handed where a task of its result is awaited.</summary>
        public static implicit operator Task<ActionResult>(ActionResult result) => Task.FromResult(result);

        public static implicit operator ActionResult(bool status) => new ActionResult(status);
    }

    /// <summary>The result of an action with a value, given on success and on failure.</summary>
    public class ActionResult<T> : ActionResult
    {
        public T Result { get; }

        public ActionResult(bool status, string reason, T result) : base(status, reason)
        {
            Result = result;
        }

        public static ActionResult<T> Success(T result) => new ActionResult<T>(true, "", result);

        public static ActionResult<T> FailureReason(string reason, T result) => new ActionResult<T>(false, reason, result);
    }

    public enum TaskState
    {
        Ongoing,
        Completed,
        Failed,
        Cancelled,
        Aborted,
        Stopping,
        Stopped,
    }

    public class TaskStateChangedEventArgs : EventArgs
    {
        public TaskState NewState { get; }

        public TaskStateChangedEventArgs(TaskState newState)
        {
            NewState = newState;
        }
    }

    /// <summary>An event's one value.</summary>
    public class EventArgs<T> : EventArgs
    {
        public T Data { get; }

        public EventArgs(T data)
        {
            Data = data;
        }
    }

    /// <summary>A log message that is written as it stands (not looked up for translation).</summary>
    public sealed class RawString
    {
        private readonly string text;

        public RawString(string text)
        {
            this.text = text;
        }

        public static implicit operator string(RawString raw) => raw?.text;

        public override string ToString() => text;
    }

    /// <summary>A task of the host's task manager: its progress, and its end (completed, failed or cancelled).</summary>
    public class RunningTask : ActionResult
    {
        private readonly TaskCompletionSource<TaskState> done = new TaskCompletionSource<TaskState>(TaskCreationOptions.RunContinuationsAsynchronously);
        private readonly RunningTasksManager manager;

        public string Name { get; set; }
        public string Description { get; set; }
        public string Speed { get; set; }
        public int ProgressPercent { get; set; }
        public bool IsIndeterminate { get; set; }
        public bool AllowCancel { get; set; }
        public bool CancelPending { get; set; }
        public bool FastDismiss { get; set; }
        public Guid Id { get; } = Guid.NewGuid();
        public Guid ParentTaskId { get; set; }
        public DateTime StartTime { get; } = DateTime.UtcNow;
        public event EventHandler<EventArgs> OnCancel;
        public TaskState State { get; private set; } = TaskState.Ongoing;
        public event EventHandler<TaskStateChangedEventArgs> StateChanged;
        public string EndReason { get; private set; }

        internal RunningTask(RunningTasksManager manager, string name, string description)
        {
            this.manager = manager;
            Name = name;
            Description = description;
            Status = true;
        }

        private RunningTask(string reason)
        {
            Status = false;
            Reason = reason;
            State = TaskState.Failed;
            done.SetResult(TaskState.Failed);
        }

        /// <summary>A task that failed before it started.</summary>
        public static new RunningTask FailureReason(string reason, string helpUrl = null, string helpTitle = null) => new RunningTask(reason);

        /// <summary>Runs the work on the thread pool; a task that the work does not end itself ends as completed, or
        /// as failed with the exception's message.</summary>
        public RunningTask RunAsync(Func<RunningTask, Task> work)
        {
            Task.Run(async () =>
            {
                try
                {
                    await work(this);
                    End(TaskState.Completed, "");
                }
                catch (Exception ex)
                {
                    End(TaskState.Failed, ex.Message);
                }
            });
            return this;
        }

        /// <summary>Runs the work on the thread pool; the work ends the task itself, or it ends as completed (failed
        /// with the exception's message).</summary>
        public RunningTask Run(Action<RunningTask> work) => RunAsync(task =>
        {
            work(task);
            return Task.CompletedTask;
        });

        public void End(TaskState state, string reason = "")
        {
            if (State != TaskState.Ongoing)
                return;
            State = state;
            StateChanged?.Invoke(this, new TaskStateChangedEventArgs(state));
            EndReason = reason;
            if (state != TaskState.Completed)
            {
                Status = false;
                Reason = reason;
            }
            manager?.Ended(this);
            done.TrySetResult(state);
        }

        public void PushUpdates(bool force = false) => manager?.Updated(this);

        /// <summary>Asks the task to stop, as a user's cancel does: its owner hears OnCancel and StateChanged.</summary>
        public void Cancel()
        {
            CancelPending = true;
            OnCancel?.Invoke(this, EventArgs.Empty);
            StateChanged?.Invoke(this, new TaskStateChangedEventArgs(TaskState.Stopping));
        }

        /// <summary>Waits for the task's end (a timeout of 0 waits without limit).</summary>
        public async Task<TaskState> WaitForCompletionAsync(int timeoutMilliseconds = 0)
        {
            if (timeoutMilliseconds > 0)
                await Task.WhenAny(done.Task, Task.Delay(timeoutMilliseconds));
            else
                await done.Task;
            return State;
        }
    }

    public interface IRunningTasksManager
    {
        RunningTask CreateTask(string name, string description = "", bool isPrimaryTask = false, bool allowCancel = false, bool fastDismiss = false, bool isFastUpdate = false);
        RunningTask RunAsync(Func<RunningTask, Task> work);
    }

    /// <summary>The host's task manager: the tasks it runs and their ends, kept for whoever looks.</summary>
    public class RunningTasksManager : IRunningTasksManager
    {
        private readonly List<RunningTask> tasks = new List<RunningTask>();

        public IReadOnlyList<RunningTask> Tasks
        {
            get { lock (tasks) return tasks.ToList(); }
        }

        public RunningTask CreateTask(string name, string description = "", bool isPrimaryTask = false, bool allowCancel = false, bool fastDismiss = false, bool isFastUpdate = false)
        {
            var task = new RunningTask(this, name, description) { AllowCancel = allowCancel, FastDismiss = fastDismiss };
            lock (tasks)
                tasks.Add(task);
            return task;
        }

        public RunningTask RunAsync(Func<RunningTask, Task> work) => CreateTask("Task", "").RunAsync(work);

        internal void Ended(RunningTask task)
        {
        }

        internal void Updated(RunningTask task)
        {
        }
    }

    public interface ILogger
    {
        void Debug(string message);
        void Info(string message);
        void Activity(string message);
        void Warning(string message);
        void Error(string message);
        void WriteException(Exception ex);
        void WriteExceptionDebug(Exception ex);
        void Chat(string user, string message);
        void ConsoleOutput(string line);
    }

    /// <summary>The host's log, kept in memory as "LEVEL: message" lines.</summary>
    public class Logger : ILogger
    {
        private readonly List<string> lines = new List<string>();

        public IReadOnlyList<string> Lines
        {
            get { lock (lines) return lines.ToList(); }
        }

        private void Write(string level, string message)
        {
            lock (lines)
                lines.Add(level + ": " + message);
        }

        public void Debug(string message) => Write("DEBUG", message);
        public void Info(string message) => Write("INFO", message);
        public void Activity(string message) => Write("ACTIVITY", message);
        public void Warning(string message) => Write("WARNING", message);
        public void Error(string message) => Write("ERROR", message);
        public void WriteException(Exception ex) => Write("ERROR", ex.ToString());
        public void WriteExceptionDebug(Exception ex) => Write("DEBUG", ex.ToString());
        public void Chat(string user, string message) => Write("CHAT", user + ": " + message);
        public void ConsoleOutput(string line) => Write("CONSOLE", line);
    }

    public enum ApplicationState
    {
        Stopped,
        PreStart,
        Preparing,
        Initializing,
        Configuring,
        Installing,
        ServerAuthURLPrompt,
        Starting,
        Ready,
        Restarting,
        Stopping,
        Sleeping,
        Updating,
        Failed,
    }

    public interface IApplicationWrapper
    {
        ApplicationState State { get; }
        string BaseDirectory { get; }
        Task<ActionResult> Start();
        void Stop();
        Task StopAndWaitAsync(int timeoutMilliseconds);
    }

    /// <summary>An application that can stop writing its data while a backup is taken.</summary>
    public interface IQuiescable
    {
        bool BackupRequiresServerStop { get; }
        void Quiesce();
        void DeQuiesce();
    }

    public class SimpleUser
    {
        public string Name { get; set; }
        public string UID { get; set; }
        public string Id { get; set; }
        public string SessionID { get; set; }
        public DateTime JoinTime { get; set; }
        public System.Net.IPEndPoint RemoteEndpoint { get; set; }
    }

    public class UserEventArgs : EventArgs
    {
        public SimpleUser User { get; }

        public UserEventArgs(SimpleUser user)
        {
            User = user;
        }
    }

    public interface IHasSimpleUserList
    {
        List<SimpleUser> Users { get; }
        event EventHandler<UserEventArgs> UserJoins;
        bool HasJoinTracking { get; }
    }

    /// <summary>An application whose console takes commands.</summary>
    public interface IHasWriteableConsole
    {
        bool HasWriteableConsole { get; }
    }

    /// <summary>The mod stores (Steam Workshop, ...) that an application takes downloads from.</summary>
    [Flags]
    public enum SupportedStores
    {
        None = 0,
        SteamWorkshop = 1,
    }

    /// <summary>An application that tells the host's mod stores where their downloads go.</summary>
    public interface IStoreConfigProvider
    {
        SupportedStores StoresSupported { get; }
        Dictionary<string, string> StoreSpecificSettings { get; }
        string ActiveModLoaderName { get; }
        string GetStoreDownloadLocation(string storeId);
    }

    /// <summary>An application that the host's Steam Workshop browser downloads items for.</summary>
    public interface ISteamWorkshopProvider
    {
        uint SteamAppId { get; }
        SettingStore SteamPluginSettings { get; }
        IPluginMessagePusher Messages { get; }
    }

    public interface IPluginMessagePusher
    {
        void Push(string message, object data = null, int expireAfterSeconds = 0, string link = null, string source = null);
    }

    /// <summary>The messages that plug-ins push to the host's clients.</summary>
    public class PluginMessagePusher : IPluginMessagePusher
    {
        public List<string> Messages { get; } = new List<string>();

        public void Push(string message, object data = null, int expireAfterSeconds = 0, string link = null, string source = null)
        {
            lock (Messages)
                Messages.Add(message);
        }
    }

    public interface IFeatureManager
    {
        void RegisterFeature<T>(T feature);
        T RequestFeature<T>() where T : class;
    }

    /// <summary>Features that plug-ins offer each other, by type.</summary>
    public class FeatureManager : IFeatureManager
    {
        private readonly Dictionary<Type, object> features = new Dictionary<Type, object>();

        public void RegisterFeature<T>(T feature) => features[typeof(T)] = feature;

        public T RequestFeature<T>() where T : class
        {
            if (features.TryGetValue(typeof(T), out object feature))
                return (T)feature;
            return features.Values.OfType<T>().FirstOrDefault();
        }
    }

    public interface IConfigSerializer
    {
        T Load<T>() where T : new();
        void Save<T>(T store);
    }

    /// <summary>Plug-in settings: each store is made with its defaults, or given by the test.</summary>
    public class ConfigSerializer : IConfigSerializer
    {
        private readonly Dictionary<Type, object> stores = new Dictionary<Type, object>();

        public void Set<T>(T store) => stores[typeof(T)] = store;

        /// <summary>Keeps the store as the plug-in saved it (the next Load gives it back).</summary>
        public void Save<T>(T store) => Set(store);

        public T Load<T>() where T : new()
        {
            if (!stores.TryGetValue(typeof(T), out object store))
                stores[typeof(T)] = store = new T();
            return (T)store;
        }
    }

    [Flags]
    public enum SupportedOS
    {
        None = 0,
        Windows = 1,
        Linux = 2,
        MacOS = 4,
        FreeBSD = 8,
        All = Windows | Linux | MacOS,
    }

    public enum Architecture
    {
        x86,
        x64,
        ARM,
        ARM64,
        Any,
    }

    public interface IPlatformInfo
    {
        SupportedOS OS { get; }
        Architecture SystemType { get; }
        VirtualizationType Virtualization { get; }
    }

    public class PlatformInfo : IPlatformInfo
    {
        public SupportedOS OS => OperatingSystem.IsWindows() ? SupportedOS.Windows : OperatingSystem.IsMacOS() ? SupportedOS.MacOS : SupportedOS.Linux;

        public Architecture SystemType => System.Runtime.InteropServices.RuntimeInformation.OSArchitecture switch
        {
            System.Runtime.InteropServices.Architecture.X86 => Architecture.x86,
            System.Runtime.InteropServices.Architecture.Arm => Architecture.ARM,
            System.Runtime.InteropServices.Architecture.Arm64 => Architecture.ARM64,
            _ => Architecture.x64,
        };

        public VirtualizationType Virtualization => File.Exists("/.dockerenv") ? VirtualizationType.Docker : File.Exists("/run/.containerenv") ? VirtualizationType.Podman : VirtualizationType.None;
    }

    /// <summary>Features of the instance's licence.</summary>
    public enum LicenceFeatures
    {
        SteamCMD,
        SteamWorkshop,
    }

    public interface IAMPInstanceInfo
    {
        string InstanceDirectory { get; }
        string InstanceName { get; }
        Guid InstanceId { get; }
        ICollection<LicenceFeatures> LicencedFeatures { get; }
        Version AMPVersion { get; }
        bool CommercialUsageAllowed { get; }
        bool CommercialUsageBypass { get; }
    }

    /// <summary>The instance that the plug-in runs in: its folder, name and id, as the test sets them.</summary>
    public class InstanceInfo : IAMPInstanceInfo
    {
        public string InstanceDirectory { get; set; }
        public string InstanceName { get; set; }
        public Guid InstanceId { get; set; } = Guid.NewGuid();

        /// <summary>None unless the test sets them.</summary>
        public ICollection<LicenceFeatures> LicencedFeatures { get; } = new List<LicenceFeatures>();
        public Version AMPVersion { get; set; } = new Version(1, 0);
        public bool CommercialUsageAllowed { get; set; }
        public bool CommercialUsageBypass { get; set; }
    }

    /// <summary>What started a scheduled task.</summary>
    public class TriggerInfo
    {
        public string Description { get; set; }
    }

    /// <summary>The web session that calls a web method; none when the host itself calls it.</summary>
    public class AmpSession
    {
        private static readonly AsyncLocal<AmpSession> current = new AsyncLocal<AmpSession>();

        public static AmpSession Current
        {
            get => current.Value;
            set => current.Value = value;
        }

        public string Username { get; set; }
    }

    public abstract class WebMethodsBase
    {
    }

    public abstract class SettingStore
    {
    }

    public abstract class SettingSectionStore
    {
    }

    /// <summary>The plug-in's entry class: the host creates it, then calls InitAsync and PostInitAsync.</summary>
    public abstract class AMPPlugin
    {
        public virtual bool HasFrontendContent => false;
        public virtual IEnumerable<SettingStore> SettingStores => Enumerable.Empty<SettingStore>();
        public abstract Task<WebMethodsBase> InitAsync();
        public virtual Task PostInitAsync() => Task.CompletedTask;
    }

    public sealed class LockedParamInfo
    {
        public string Reason { get; }
        public string Value { get; }

        public LockedParamInfo(string reason, string value)
        {
            Reason = reason;
            Value = value;
        }
    }

    /// <summary>Shell-style wildcards (* and ?) as regular expressions over a whole name.</summary>
    public static class Wildcard
    {
        public static Regex ToRegex(string pattern) => new Regex("^" + Regex.Escape(pattern).Replace("\\*", ".*").Replace("\\?", ".") + "$");
    }

    /// <summary>CRC-32 of a stream's content, as ZIP entries hold it.</summary>
    public static class Crc32
    {
        public static uint Compute(Stream stream)
        {
            var crc = new System.IO.Hashing.Crc32();
            crc.Append(stream);
            return crc.GetCurrentHashAsUInt32();
        }
    }

    /// <summary>What CreateZipArchiveAsync made: the archive's size and SHA-1, and the files it could not read.</summary>
    public sealed class ZipArchiveResult
    {
        public long CompressedSizeBytes { get; set; }
        public string HashSHA1 { get; set; }
        public List<string> SkippedFiles { get; } = new List<string>();
    }

    /// <summary>A process that the host runs for a plug-in; the flags ask for the host's console helpers, which
    /// this stand-in does without.</summary>
    public class AMPProcess : System.Diagnostics.Process
    {
        public bool Win32RequiresConsoleAssistant { get; set; }
        public bool LinuxRequiresBufferFix { get; set; }
        public bool SensitiveCommandLine { get; set; }
        public bool MetricsMontioring { get; set; }
        public bool Win32CAUnityCompatibility { get; set; }

        /// <summary>Output that the host's own helper processes write, kept out of every console.</summary>
        public static IDictionary<string, string> HiddenSubs { get; } = new Dictionary<string, string>();

        /// <summary>The process that stands for the application when this one only launched it.</summary>
        public System.Diagnostics.Process MonitoredProcess { get; private set; }

        public void UpdateMonitorProc(System.Diagnostics.Process process) => MonitoredProcess = process;

        /// <summary>Windows' console CTRL+C; there is no Windows console here, so it is not sent.</summary>
        public bool SendWin32CTRLC() => false;

        /// <summary>Waits for a process's exit, at most the time given.</summary>
        public static async Task WaitForExitAsync(System.Diagnostics.Process process, int timeoutMilliseconds)
        {
            using var timeout = new CancellationTokenSource(timeoutMilliseconds);
            try
            {
                await process.WaitForExitAsync(timeout.Token);
            }
            catch (OperationCanceledException)
            {
            }
        }
    }

    public static class Utilities
    {
        /// <summary>The programs that RunUtilityAsync runs by name.</summary>
        public static class UnixUtils
        {
            public const string tar = "tar";
            public const string Kill = "kill";
            public const string Chmod = "chmod";
            public const string LN = "ln";
            public const string Bash = "bash";
        }

        /// <summary>The host's own log, for code that has no plug-in logger at hand.</summary>
        public static ILogger DefaultLogger { get; set; } = new Logger();

        /// <summary>Runs a program to its end and gives its exit code.</summary>
        public static async Task<int> RunUtilityAsync(string fileName, string arguments, string workingDirectory = "")
        {
            using var process = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(fileName, arguments) { WorkingDirectory = workingDirectory ?? "", UseShellExecute = false });
            await process.WaitForExitAsync();
            return process.ExitCode;
        }

        /// <summary>Starts a program, handing each line it writes (output and errors) to onProcessOutput.</summary>
        public static System.Diagnostics.Process RunUtilityInBackground(string fileName, string arguments, string workingDirectory = "", Action<string> onProcessOutput = null)
        {
            var process = new System.Diagnostics.Process
            {
                StartInfo = new System.Diagnostics.ProcessStartInfo(fileName, arguments ?? "") { WorkingDirectory = workingDirectory ?? "", UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true },
            };
            process.OutputDataReceived += (s, e) => { if (e.Data != null) onProcessOutput?.Invoke(e.Data); };
            process.ErrorDataReceived += (s, e) => { if (e.Data != null) onProcessOutput?.Invoke(e.Data); };
            process.Start();
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            return process;
        }

        /// <summary>Runs a program to its end (killed if cancelled) and gives its exit code.</summary>
        public static int RunUtility(string fileName, string arguments, string workingDirectory = "", Action<string> onProcessOutput = null, CancellationToken cancelToken = default)
        {
            using var process = RunUtilityInBackground(fileName, arguments, workingDirectory, onProcessOutput);
            using (cancelToken.Register(() => { try { process.Kill(true); } catch (InvalidOperationException) { } }))
                process.WaitForExit();
            return process.ExitCode;
        }

        /// <summary>What a program writes to its output, or null when it could not be run.</summary>
        public static string GetUtilityOutput(string fileName, string arguments, string workingDirectory = "")
        {
            try
            {
                using var process = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(fileName, arguments) { WorkingDirectory = workingDirectory ?? "", UseShellExecute = false, RedirectStandardOutput = true });
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output.Trim();
            }
            catch (System.ComponentModel.Win32Exception)
            {
                return null;
            }
        }

        /// <summary>The full path of a file in one of the PATH folders, or null.</summary>
        public static string GetEnvPathContaining(string fileName) => (Environment.GetEnvironmentVariable("PATH") ?? "")
            .Split(Path.PathSeparator, StringSplitOptions.RemoveEmptyEntries)
            .Select(dir => Path.Combine(dir, fileName))
            .FirstOrDefault(File.Exists);

        /// <summary>Downloads a file, reporting progress to the task; false when the download failed.</summary>
        public static async Task<bool> DownloadFileWithProgressAsync(string url, string path, RunningTask task)
        {
            try
            {
                using var client = new System.Net.Http.HttpClient();
                using var response = await client.GetAsync(url, System.Net.Http.HttpCompletionOption.ResponseHeadersRead);
                response.EnsureSuccessStatusCode();
                long total = response.Content.Headers.ContentLength ?? 0;
                using var source = await response.Content.ReadAsStreamAsync();
                using var target = File.Create(path);
                var buffer = new byte[81920];
                long done = 0;
                int read;
                while ((read = await source.ReadAsync(buffer)) > 0)
                {
                    await target.WriteAsync(buffer.AsMemory(0, read));
                    done += read;
                    if (task != null && total > 0)
                        task.ProgressPercent = (int)(done * 100 / total);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>The MD5 sum of a string's UTF-8 bytes, in hexadecimal.</summary>
        public static string CalculateStringMD5Sum(string value) => Convert.ToHexString(System.Security.Cryptography.MD5.HashData(System.Text.Encoding.UTF8.GetBytes(value ?? "")));

        /// <summary>Drops ANSI escape sequences (colours, cursor moves) from console output.</summary>
        public static string StripANSI(this string value) => Regex.Replace(value, "\x1b\\[[0-9;?]*[A-Za-z]", "");

        public static string RegexReplace(this string input, string pattern, string replacement, RegexOptions options = RegexOptions.None) => Regex.Replace(input, pattern, replacement, options);

        /// <summary>Writes a string as UTF-8 bytes and a terminating zero.</summary>
        public static void WriteUTF8NT(this BinaryWriter writer, string value)
        {
            writer.Write(System.Text.Encoding.UTF8.GetBytes(value ?? ""));
            writer.Write((byte)0);
        }

        /// <summary>Reads UTF-8 bytes up to a terminating zero.</summary>
        public static string ReadUTF8NT(this BinaryReader reader)
        {
            var bytes = new List<byte>();
            byte b;
            while ((b = reader.ReadByte()) != 0)
                bytes.Add(b);
            return System.Text.Encoding.UTF8.GetString(bytes.ToArray());
        }

        public static string GetFriendlyFileSize(this long bytes, int decimals = 0) => GetFriendlyFileSize((double)bytes, decimals);

        /// <summary>A size in bytes as bits: b, Kb, Mb, Gb or Tb, with the decimals given.</summary>
        public static string GetFriendlyFileSizeBitsFromBytes(this double bytes, int decimals = 0)
        {
            double bits = bytes * 8;
            string[] units = { "b", "Kb", "Mb", "Gb", "Tb" };
            int unit = 0;
            while (Math.Abs(bits) >= 1000 && unit < units.Length - 1)
            {
                bits /= 1000;
                unit++;
            }
            return Math.Round(bits, decimals).ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + units[unit];
        }

        /// <summary>A size in bytes as B, KB, MB, GB or TB, with the decimals given.</summary>
        public static string GetFriendlyFileSize(this double bytes, int decimals = 0)
        {
            string[] units = { "B", "KB", "MB", "GB", "TB" };
            int unit = 0;
            while (Math.Abs(bytes) >= 1024 && unit < units.Length - 1)
            {
                bytes /= 1024;
                unit++;
            }
            return Math.Round(bytes, decimals).ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + units[unit];
        }

        /// <summary>Fills each {Member} of the format with that member of the object (case-insensitive where asked).</summary>
        public static string MergeMembersIntoFormat(this object values, string format, bool caseSensitive = true)
        {
            foreach (var property in values.GetType().GetProperties())
                format = Regex.Replace(format, "\\{" + property.Name + "\\}", (property.GetValue(values) ?? "").ToString().Replace("$", "$$"), caseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase);
            return format;
        }

        /// <summary>Zips the files under root (paths kept relative to it), calling back for each entry and for the
        /// archive before it is closed; reports progress to the task.</summary>
        public static async Task<ZipArchiveResult> CreateZipArchiveAsync(string archivePath, DirectoryInfo root, IEnumerable<FileInfo> files, long totalSize, System.IO.Compression.CompressionLevel level,
            Func<FileInfo, bool> filter, Func<FileInfo, System.IO.Compression.ZipArchiveEntry, Task> onEntry, Func<System.IO.Compression.ZipArchive, Task> onArchive, RunningTask task,
            CancellationToken cancellation = default, bool preserveTimes = true)
        {
            var result = new ZipArchiveResult();
            long done = 0;
            using (var zip = System.IO.Compression.ZipFile.Open(archivePath, System.IO.Compression.ZipArchiveMode.Create))
            {
                foreach (FileInfo file in files)
                {
                    cancellation.ThrowIfCancellationRequested();
                    if (filter != null && !filter(file))
                        continue;
                    try
                    {
                        var entry = zip.CreateEntryFromFile(file.FullName, Path.GetRelativePath(root.FullName, file.FullName).Replace('\\', '/'), level);
                        if (onEntry != null)
                            await onEntry(file, entry);
                        done += file.Length;
                    }
                    catch (IOException)
                    {
                        result.SkippedFiles.Add(file.FullName);
                    }
                    catch (UnauthorizedAccessException)
                    {
                        result.SkippedFiles.Add(file.FullName);
                    }
                    if (task != null && totalSize > 0)
                        task.ProgressPercent = (int)(done * 100 / totalSize);
                }
                if (onArchive != null)
                    await onArchive(zip);
            }
            result.CompressedSizeBytes = new FileInfo(archivePath).Length;
            using (var stream = File.OpenRead(archivePath))
                result.HashSHA1 = Convert.ToHexString(System.Security.Cryptography.SHA1.HashData(stream));
            return result;
        }

        /// <summary>Extracts an archive into a folder (existing files replaced when asked); an entry whose comment
        /// asks for it gets the owner's execute bit; the archive is deleted afterwards when asked.</summary>
        public static async Task ExtractZipArchiveAsync(string archivePath, string destination, IEnumerable<string> include = null, IEnumerable<string> exclude = null, Func<string, bool> filter = null,
            bool overwrite = false, bool deleteArchiveAfter = false, RunningTask task = null, Action<string> onFile = null, bool flatten = false, CancellationToken? cancellation = null)
        {
            using (var zip = System.IO.Compression.ZipFile.OpenRead(archivePath))
            {
                int index = 0;
                foreach (var entry in zip.Entries)
                {
                    index++;
                    string target = Path.GetFullPath(Path.Combine(destination, flatten ? entry.Name : entry.FullName));
                    if (entry.FullName.EndsWith("/"))
                    {
                        Directory.CreateDirectory(target);
                        continue;
                    }
                    if (filter != null && !filter(entry.FullName))
                        continue;
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    if (!overwrite && File.Exists(target))
                        continue;
                    entry.ExtractToFile(target, overwrite);
                    if (entry.Comment == "AMP:unixflags:+x" && !OperatingSystem.IsWindows())
                        File.SetUnixFileMode(target, File.GetUnixFileMode(target) | UnixFileMode.UserExecute);
                    onFile?.Invoke(target);
                    if (task != null)
                        task.ProgressPercent = index * 100 / zip.Entries.Count;
                }
            }
            if (deleteArchiveAfter)
                File.Delete(archivePath);
            await Task.CompletedTask;
        }

        public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (T item in items)
                action(item);
        }

        /// <summary>Waits for a task whose result nobody awaits, so that its exceptions are not lost.</summary>
        public static void UnwrapTask(this Task task) => task.GetAwaiter().GetResult();

        public static T UnwrapTask<T>(this Task<T> task) => task.GetAwaiter().GetResult();
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class JSONMethodAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class RequiresPermissionsAttribute : Attribute
    {
        public RequiresPermissionsAttribute(object permission)
        {
        }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class PermissionNodeNameAttribute : Attribute
    {
        public PermissionNodeNameAttribute(string name)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Event)]
    public sealed class ScheduleableEventAttribute : Attribute
    {
        public string Description { get; }

        public ScheduleableEventAttribute(string description)
        {
            Description = description;
        }

        /// <summary>An event that the type offers only while the named property is true.</summary>
        public ScheduleableEventAttribute(string description, Type type, string enabledProperty)
        {
            Description = description;
        }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class ScheduleableTaskAttribute : Attribute
    {
        public string Description { get; }

        public ScheduleableTaskAttribute(string description, string category = "", string icon = null, bool hidden = false, bool singleInstance = false, string helpUrl = null, string lockedParamsMethod = null)
        {
            Description = description;
        }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class ParameterDescriptionAttribute : Attribute
    {
        public ParameterDescriptionAttribute(string description)
        {
        }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class NotNullOrEmptyAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class EnumDisplayNameAttribute : Attribute
    {
        public EnumDisplayNameAttribute(string name, string description = "")
        {
        }
    }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class WebSettingAttribute : Attribute
    {
        public string Options { get; set; }
        public int Order { get; set; }
        public string Unit { get; set; }

        public WebSettingAttribute(string name, string description, bool hidden = false, string tag = "", string inputType = "", string placeholder = "", bool readOnly = false, string enumSource = "", string suffix = "", string dependsOn = "", string values = null, int order = 0, string p13 = null, string p14 = null, string p15 = null)
        {
        }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class RequiresFeaturesAttribute : Attribute
    {
        public RequiresFeaturesAttribute(LicenceFeatures features)
        {
        }
    }

    /// <summary>Marks a console handler method whose pattern a setting gives.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class MessageHandlerAttribute : Attribute
    {
        public RegexOptions RegexOptions { get; set; }
        public bool Required { get; set; }
    }

    /// <summary>Setting marks: not written when false or empty, not a setting at all, or read under older names.</summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class NoWriteIfFalseAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class NoWriteIfEmptyAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class IgnoreSettingAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class AlternativeNamesAttribute : Attribute
    {
        public string[] Names { get; }

        public AlternativeNamesAttribute(params string[] names)
        {
            Names = names;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class SettingsGroupNameAttribute : Attribute
    {
        public SettingsGroupNameAttribute(string name)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class StoreEncryptedAttribute : Attribute
    {
        public StoreEncryptedAttribute(bool userSpecific = true)
        {
        }
    }
}

// The host's file manager web methods (027's IVirtualFileService names their types).
namespace WebMethods
{
    public class DirectoryListing
    {
        public string Filename { get; set; }
        public bool IsDirectory { get; set; }
        public long SizeBytes { get; set; }
    }

    public class FileChunkData
    {
        public string Base64Data { get; set; }
        public int BytesLength { get; set; }
    }
}
