using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Castle.Core;
using YamlDotNet.Core;

namespace Utilities
{
    /// <summary>
    /// Represents a result of sone operation that can result in success or failure.
    /// </summary>
    /// <typeparam name="TValue">The type of value in case of operation being successful.</typeparam>
    /// <typeparam name="TError">The type of error in case of failure.</typeparam>
    public struct Result<TValue, TError>
    {
        /// <summary>
        /// The value of result.
        /// </summary>
        private readonly TValue resultValue;

        /// <summary>
        /// Error that occured during operation.
        /// </summary>
        private readonly TError resultError;

        /// <summary>
        /// Property that indicates whether the <see cref="resultValue"/> or <see cref="resultError"/> are valid and can be accessed.
        /// </summary>
        public bool IsOk { get; init; }

        /// <summary>
        /// Negation of <see cref="IsOk"/>.
        /// </summary>
        public bool IsError => !IsOk;

        /// <summary>
        /// Returns a result value of the operation if operation was successful.
        /// </summary>
        /// <returns>Result value provided from operation.</returns>
        /// <exception cref="InvalidOperationException">Thrown if the error was returned instead.</exception>
        public TValue GetValue()
        {
            // Reading the value of an error result throws instead of returning the default.
            if (!IsOk)
            {
                throw new InvalidOperationException(m.ac(23612));
            }

            return resultValue;
        }

        /// <summary>
        /// Returns an error caught during operation.
        /// </summary>
        /// <returns>Error caught during operation.</returns>
        /// <exception cref="InvalidOperationException">Thrown if the success was returned instead.</exception>
        public TError GetError()
        {
            // Reading the error of a successful result throws instead of returning the default.
            if (!IsError)
            {
                throw new InvalidOperationException(m.ac(23657));
            }

            return resultError;
        }

        private Result(TValue value, TError error, bool isOk)
        {
            IsOk = isOk;
            resultValue = value;
            resultError = error;
        }

        /// <summary>
        /// The unused side is left at its default; the getters guard access with IsOk.
        /// </summary>
        public static Result<TValue, TError> Ok(TValue value) => new Result<TValue, TError>(value, default, true);

        public static Result<TValue, TError> Error(TError error) => new Result<TValue, TError>(default, error, false);
    }

    /// <summary>
    /// Represents versioned buffer.
    /// </summary>
    public readonly struct VersionedBuffer
    {
        /// <summary>
        /// Content of file.
        /// </summary>
        public readonly byte[] Content;

        /// <summary>
        /// Hash calculated over content.
        /// </summary>
        public readonly byte[] Hash;

        /// <summary>
        /// Version of file.
        /// </summary>
        public readonly int Version;

        public VersionedBuffer(byte[] content, byte[] hash, int version)
        {
            Content = content;
            Hash = hash;
            Version = version;
        }

        /// <summary>
        /// default leaves Content and Hash null and Version 0, which marks an absent file.
        /// </summary>
        public static readonly VersionedBuffer Empty = default;
    }

    /// <summary>
    /// Watches a file and keeps track of versions of its content.
    /// </summary>
    public class FileMonitor : IDisposable, IStartable
    {
        /// <summary>
        /// Path of file watched by this object.
        /// </summary>
        private readonly string filePath;

        /// <summary>
        /// Instance of <see cref="FileSystemWatcher"/> used to monitor file changes.
        /// </summary>
        private FileSystemWatcher watcher;

        /// <summary>
        /// Taskopmletion source that will be used to pass result of this class once the file changes.
        /// </summary>
        private TaskCompletionSource<VersionedBuffer> changeSource;

        /// <summary>
        /// Represents an action that will be used as callback once file changes.
        /// </summary>
        private readonly Action<VersionedBuffer> changeCallback;

        /// <summary>
        /// Represents an action that will be used as callback once file is deleted.
        /// </summary>
        private readonly Action deleteCallback;

        /// <summary>
        /// Current version of file.
        /// </summary>
        private int version;

        /// <summary>
        /// Debouncer to avoid doing to much work on file changes.
        /// </summary>
        private readonly Debouncer debouncer;

        /// <summary>
        /// Lock that needs to be accquired when accesing this.
        /// </summary>
        private readonly object syncRoot = new object();

        /// <summary>
        /// Object used to compute hash of file content.
        /// </summary>
        private readonly HashAlgorithm hashAlgorithm = SHA1.Create();

        /// <summary>
        /// The last version of file.
        /// </summary>
        public VersionedBuffer LastVersion { get; private set; }

        /// <summary>
        /// Initializes a new instance of class.
        /// </summary>
        /// <param name="fileName">Path of file to watch.</param>
        /// <param name="autostart">Should monitor automatically start.</param>
        /// <param name="startTrigger">Should current content of file be read immediately.</param>
        /// <param name="onChange">Action to invode on change.</param>
        /// <param name="onDelete">Action to invoke once file is deleted.</param>
        public FileMonitor(string fileName, bool autostart, bool startTrigger, Action<VersionedBuffer> onChange = null, Action onDelete = null)
        {
            filePath = fileName ?? throw new ArgumentNullException(m.ac(24486));
            changeCallback = onChange;
            deleteCallback = onDelete;

            var directory = Path.GetDirectoryName(fileName) ?? m.ac(20522);

            // Path.GetDirectoryName returns an empty string for a bare file name, and
            // FileSystemWatcher needs a non-empty directory.
            if (directory == string.Empty)
            {
                directory = m.ac(22638);
            }

            // The debouncer starts its worker at once, so reads triggered by events are serialized
            // on that worker.
            debouncer = new Debouncer(ReadFile);
            watcher = new FileSystemWatcher(directory, Path.GetFileName(fileName));
            watcher.Changed += OnChanged;
            watcher.Deleted += OnDeleted;
            watcher.Renamed += OnRenamed;

            changeSource = new TaskCompletionSource<VersionedBuffer>();

            if (startTrigger)
            {
                if (!File.Exists(filePath))
                {
                    // Empty has a null Hash, so SetVersion treats a missing file as a deletion and
                    // calls the delete callback.
                    SetVersion(VersionedBuffer.Empty);
                }
                else
                {
                    ReadFile();
                }
            }

            if (autostart)
            {
                Start();
            }
        }

        /// <summary>
        /// Reads the content of file and produces new version if content or hash has changed.
        /// </summary>
        private void ReadFile()
        {
            // Monitor locks are reentrant, so the nested lock taken in UpdateContent on the same
            // thread does not deadlock.
            lock (syncRoot)
            {
                byte[] content;

                try
                {
                    content = File.ReadAllBytes(filePath);
                }
                catch (FileNotFoundException)
                {
                    SetVersion(VersionedBuffer.Empty);
                    return;
                }
                catch (IOException)
                {
                    // An IOException other than not-found, for example while another process holds
                    // the file, is retried after 100 ms through the debouncer rather than failing
                    // the read.
                    _ = Task.Delay(100).ContinueWith(OnRetry);
                    return;
                }

                UpdateContent(content);
            }
        }

        private VersionedBuffer UpdateContent(byte[] content)
        {
            lock (syncRoot)
            {
                byte[] newHash;

                while (true)
                {
                    newHash = hashAlgorithm.ComputeHash(content);
                    var hash = LastVersion.Hash;

                    if (hash?.SequenceEqual(newHash) == true)
                    {
                        return LastVersion;
                    }

                    break;
                }

                // Interlocked.Increment returns the incremented value, so subtracting one numbers
                // versions from zero: the first read gets version 0 and the next gets 1.
                var newVersion = new VersionedBuffer(content, newHash, Interlocked.Increment(ref version) - 1);

                return SetVersion(newVersion);
            }
        }

        /// <summary>
        /// Assigns new value to current object and notifies all awaiting consumers.
        /// </summary>
        /// <param name="newCandidate">New version to use</param>
        private VersionedBuffer SetVersion(VersionedBuffer newCandidate)
        {
            LastVersion = newCandidate;

            // A null hash marks the file as absent, and only then is the delete callback used
            // instead of the change callback.
            if (newCandidate.Hash == null)
            {
                deleteCallback?.Invoke();
            }
            else
            {
                changeCallback?.Invoke(newCandidate);
            }

            // The old completion source is swapped out before it is completed, so callers already
            // waiting get this version and later callers wait for the one after it.
            Interlocked.Exchange(ref changeSource, new TaskCompletionSource<VersionedBuffer>()).SetResult(newCandidate);

            return newCandidate;
        }

        /// <summary>
        /// Disposes of class.
        /// </summary>
        public void Dispose()
        {
            // The field is set to null after disposal, so calling Dispose again does nothing.
            watcher?.Dispose();
            watcher = null;
        }

        /// <summary>
        /// Starts watching file.
        /// </summary>
        public void Start()
        {
            watcher.EnableRaisingEvents = true;
        }

        /// <summary>
        /// Stops watching file.
        /// </summary>
        public void Stop()
        {
            watcher.EnableRaisingEvents = false;
        }

        /// <summary>
        /// Waits until next version of file is available.
        /// </summary>
        /// <param name="timeout">Maximum time to wait until change.</param>
        /// <returns>New version of file.</returns>
        /// <exception cref="TimeoutException">Thrown if <paramref name="timeout"/> has elapsed.</exception>
        public async Task<VersionedBuffer> WaitForChangeAsync(TimeSpan timeout)
        {
            var delayTask = Task.Delay(timeout);
            // The task is captured once, so a version published during the wait still completes
            // the task being awaited here.
            var changeTask = changeSource.Task;
            await Task.WhenAny(delayTask, changeTask).ConfigureAwait(false);

            // When the change and the timeout finish together, the change wins.
            if (changeTask.IsCompleted)
            {
                return changeTask.Result;
            }

            throw new TimeoutException();
        }

        /// <summary>
        /// Overwrites the contents of monitored file with given data.
        /// </summary>
        /// <param name="data">Data to write.</param>
        /// <returns>New version of written file.</returns>
        public async Task<VersionedBuffer> WriteAsync(byte[] data)
        {
            await using (var stream = File.OpenWrite(filePath))
            {
                // File.OpenWrite does not truncate, so without this a shorter write would leave
                // old trailing bytes in the file.
                stream.SetLength(0);
                // The new content is recorded before the bytes reach disk, so the watcher's later
                // read of the same bytes hashes equal and returns the existing version instead of
                // numbering another.
                var newVersion = UpdateContent(data);
                await stream.WriteAsync(data, 0, data.Length).ConfigureAwait(false);

                return newVersion;
            }
        }

        /// <summary>
        /// Handles <see cref="FileSystemWatcher.Changed"/> event.
        /// </summary>
        /// <param name="sender">Object that invoked event.</param>
        /// <param name="e">Event parameters.</param>
        private void OnChanged(object sender, FileSystemEventArgs e)
        {
            // Only content changes trigger a reload; other change kinds are ignored here.
            if (e.ChangeType != WatcherChangeTypes.Changed)
            {
                return;
            }

            debouncer.Trigger();
        }

        /// <summary>
        /// Handles <see cref="FileSystemWatcher.Deleted"/> event.
        /// </summary>
        /// <param name="sender">Object that invoked event.</param>
        /// <param name="e">Event parameters.</param>
        private void OnDeleted(object sender, FileSystemEventArgs e)
        {
            lock (syncRoot)
                SetVersion(VersionedBuffer.Empty);
        }

        /// <summary>
        /// Handles <see cref="FileSystemWatcher.Renamed"/> event.
        /// </summary>
        /// <param name="sender">Object that invoked event.</param>
        /// <param name="e">Event parameters.</param>
        private void OnRenamed(object sender, RenamedEventArgs e)
        {
            // A rename can move a file onto the watched path or away from it, so existence decides
            // between reloading and reporting deletion.
            if (File.Exists(filePath))
            {
                debouncer.Trigger();
            }
            else
            {
                lock (syncRoot)
                    SetVersion(VersionedBuffer.Empty);
            }
        }

        private void OnRetry(Task task) => debouncer.Trigger();
    }

    /// <summary>
    /// Represents helper class used to execute action a sufficient amount of times when event occurs but still after some kind of
    /// debounce period occurs to minimize doing unnecessary work.
    /// </summary>
    public class Debouncer : IAsyncDisposable, IDisposable
    {
        /// <summary>
        /// Object that represents long running task.
        /// </summary>
        private readonly Task workerTask;

        /// <summary>
        /// Number of parties that indicated that change occured.
        /// </summary>
        private int pendingCount;

        /// <summary>
        /// Object that represents function that will be called whenever sufficient amount of <see cref="Trigger"/> was called.
        /// </summary>
        private readonly Action action;

        /// <summary>
        /// Lock that have to be obtained when accessing this.
        /// </summary>
        private readonly object syncRoot = new object();

        /// <summary>
        /// Object that will be used to synchronize the worker task.
        /// </summary>
        private TaskCompletionSource<int> signal = new TaskCompletionSource<int>();

        /// <summary>
        /// Object that will be used to cancel work if user requests disposage of object.
        /// </summary>
        private readonly CancellationTokenSource cancellation = new CancellationTokenSource();

        /// <summary>
        /// Initializes a new instance of class.
        /// </summary>
        /// <param name="func">Function to execute when event occured after debouncing was completed.</param>
        public Debouncer(Action func)
        {
            action = func;
            workerTask = RunAsync();
        }

        /// <summary>
        /// Notifies class that the work should be started to process changes.
        /// </summary>
        public void Trigger()
        {
            lock (syncRoot)
            {
                while (true)
                {
                    // Calls are counted rather than queued; the worker only tests whether the
                    // count is non-zero.
                    Interlocked.Increment(ref pendingCount);
                    break;
                }

                // TrySetResult is used because the signal may already be completed by an earlier
                // trigger that the worker has not consumed.
                signal.TrySetResult(0);
            }
        }

        /// <summary>
        /// This method runs inside worker thread waiting until work needs to be done.
        /// </summary>
        /// <returns>Task that represents ongoing work.</returns>
        private async Task RunAsync()
        {
            while (true)
            {
                await signal.Task.ConfigureAwait(false);
                // The count is cleared before the action runs, so any Trigger during the action
                // leaves a non-zero count and causes another run. For example, three triggers
                // during one run produce exactly one extra run.
                Interlocked.Exchange(ref pendingCount, 0);

                if (cancellation.IsCancellationRequested)
                {
                    break;
                }

                try
                {
                    action();
                }
                catch (Exception)
                {
                    // A failing action must not end the loop, so later triggers still run it.
                }

                lock (syncRoot)
                {
                    // The check and the signal reset share the lock with Trigger, so a trigger
                    // can't land between them and be lost.
                    if (Interlocked.CompareExchange(ref pendingCount, 0, 0) != 0)
                    {
                        // The signal is still completed here, so the next await returns at once
                        // and the action runs again.
                        continue;
                    }

                    // A fresh signal makes the next await block until Trigger completes it.
                    signal = new TaskCompletionSource<int>();
                }
            }
        }

        /// <summary>
        /// Asynchronously cancels in progress work.
        /// </summary>
        /// <returns>Asynchronous disposage task.</returns>
        public ValueTask DisposeAsync()
        {
            // Cancellation is requested before triggering, so the worker wakes, sees the request
            // and exits without running the action.
            cancellation.Cancel();
            Trigger();

            // Completes once the worker has seen the cancellation and returned.
            return new ValueTask(workerTask);
        }

        /// <summary>
        /// Synchronously cancels in progress work.
        /// </summary>
        public void Dispose()
        {
            var dispose = DisposeAsync();
            dispose.AsTask().Wait();

            // Waiting on the worker ensures the loop has exited before Dispose returns.
            workerTask.Wait();
        }
    }

    /// <summary>
    /// Provides extensions for processing YAML files.
    /// </summary>
    public static class YamlExceptionExtensions
    {
        /// <summary>
        /// Returns a string that details where error occured in YAML document.
        /// </summary>
        /// <param name="exception">Excpetion that occured when processing document.</param>
        /// <param name="document">Content of document.</param>
        /// <returns>Detail output describing where error occureud in YAML document.</returns>
        public static string GetErrorDetails(this YamlException exception, string document)
        {
            var lines = SplitLines(document);
            // Up to three lines before the error are shown, starting no earlier than line 1. For
            // example, an error at line 5 starts the output at line 2.
            var firstLine = (int)Math.Max(exception.Start.Line - 3, 1);
            var startLine = exception.Start.Line;
            var endLine = exception.End.Line;

            int markerStart;

            if (startLine == endLine)
            {
                markerStart = (int)exception.Start.Column;
            }
            else
            {
                // When the error spans several lines, the marker starts at column 1 of the end
                // line.
                markerStart = 1;
            }

            // Two lines after the error end are shown, capped at the document length; an error
            // ending on line 5 of a 10-line document prints through line 7.
            var lastLine = (int)Math.Min(exception.End.Line + 2, lines.Count);
            var builder = new StringBuilder();
            builder.AppendLine();

            for (var lineNumber = firstLine; lineNumber <= lastLine; ++lineNumber)
            {
                // YamlDotNet line numbers are 1-based, while the list is 0-based.
                builder.AppendLine(string.Format(m.ac(24489), lineNumber, lines[lineNumber - 1]));

                if (lineNumber == exception.End.Line)
                {
                    // The marker is indented 6 columns plus the start column and covers through
                    // the end column. For example, columns 4 to 7 give 9 spaces and 4 carets.
                    builder.AppendLine("".PadLeft(6 + markerStart - 1, ' ') + "".PadLeft((int)(exception.End.Column - markerStart + 1), '^'));
                }
            }

            return builder.ToString();
        }

        private static IList<string> SplitLines(string text)
        {
            var lines = new List<string>();

            using (var reader = new StringReader(text))
            {
                while (true)
                {
                    // StringReader.ReadLine handles \n, \r and \r\n endings and returns null at
                    // the end of the text.
                    var line = reader.ReadLine();

                    if (line == null)
                    {
                        break;
                    }

                    lines.Add(line);
                }
            }

            return lines.AsReadOnly();
        }
    }
}
