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

        public static ActionResult FailureReason(string reason) => new ActionResult(false, reason);

        public override string ToString() => Status ? "Success" : "Failure: " + Reason;
    }

    public enum TaskState
    {
        Running,
        Completed,
        Failed,
        Cancelled,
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
        public TaskState State { get; private set; } = TaskState.Running;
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
        public static new RunningTask FailureReason(string reason) => new RunningTask(reason);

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

        public void End(TaskState state, string reason = "")
        {
            if (State != TaskState.Running)
                return;
            State = state;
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

        /// <summary>Waits for the task's end (a timeout of 0 waits without limit).</summary>
        public async Task<TaskState> WaitForCompletionAsync(int timeoutMilliseconds)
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
        RunningTask CreateTask(string name, string description, bool isPrimaryTask = false, bool allowCancel = false);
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

        public RunningTask CreateTask(string name, string description, bool isPrimaryTask = false, bool allowCancel = false)
        {
            var task = new RunningTask(this, name, description) { AllowCancel = allowCancel };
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
    }

    public enum ApplicationState
    {
        Stopped,
        PreStart,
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
    }

    public interface IPluginMessagePusher
    {
        void Push(string message, object data, int expireAfterSeconds = 0, string link = null);
    }

    /// <summary>The messages that plug-ins push to the host's clients.</summary>
    public class PluginMessagePusher : IPluginMessagePusher
    {
        public List<string> Messages { get; } = new List<string>();

        public void Push(string message, object data, int expireAfterSeconds = 0, string link = null)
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
    }

    /// <summary>Plug-in settings: each store is made with its defaults, or given by the test.</summary>
    public class ConfigSerializer : IConfigSerializer
    {
        private readonly Dictionary<Type, object> stores = new Dictionary<Type, object>();

        public void Set<T>(T store) => stores[typeof(T)] = store;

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
        All = Windows | Linux | MacOS,
    }

    public interface IPlatformInfo
    {
        SupportedOS OS { get; }
    }

    public class PlatformInfo : IPlatformInfo
    {
        public SupportedOS OS => OperatingSystem.IsWindows() ? SupportedOS.Windows : OperatingSystem.IsMacOS() ? SupportedOS.MacOS : SupportedOS.Linux;
    }

    public interface IAMPInstanceInfo
    {
        string InstanceDirectory { get; }
        string InstanceName { get; }
        Guid InstanceId { get; }
    }

    /// <summary>The instance that the plug-in runs in: its folder, name and id, as the test sets them.</summary>
    public class InstanceInfo : IAMPInstanceInfo
    {
        public string InstanceDirectory { get; set; }
        public string InstanceName { get; set; }
        public Guid InstanceId { get; set; } = Guid.NewGuid();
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

    public static class Utilities
    {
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
        public WebSettingAttribute(string name, string description, bool hidden, string tag, string inputType, string placeholder, bool readOnly, string enumSource, string suffix, string dependsOn, string[] values, int order)
        {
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
        public StoreEncryptedAttribute(bool userSpecific)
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
