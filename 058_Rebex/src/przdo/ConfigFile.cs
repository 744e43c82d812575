/*
 * Keeps the bytes of one file in memory and republishes them when a file system watcher reports
 * that the file changed, was deleted or was renamed. LoadAsync reads the file first and then
 * builds the instance, whose constructor starts the watcher. Watcher events call reloader.epjjw,
 * and the reloader was built around ReloadAsync. ReloadAsync rereads the file, pushes differing
 * content into a BehaviorSubject that subscribers observe, and sets two async events that callers
 * can await. Reads go through OpenWithRetryAsync, which retries a file it cannot open every 100
 * ms.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Concurrent;
using System.Collections.Immutable;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq.Expressions;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Web;
using System.Xml.Schema;
using Nito.AsyncEx;
using Serilog;


namespace przdo
{
    public class ConfigFile : IDisposable, IObservable<byte[]>
    {
        readonly FileSystemWatcher watcher;
        readonly BehaviorSubject<byte[]> contentSubject;
        readonly gdkvv reloader;
        readonly string filePath;
        readonly AsyncAutoResetEvent changedEvent = new AsyncAutoResetEvent();
        readonly AsyncAutoResetEvent reloadedEvent = new AsyncAutoResetEvent();
        readonly CancellationTokenSource cancellation = new CancellationTokenSource();

        /// <summary>
        /// Set to 1 by Dispose through Interlocked.Exchange; Subscribe reads it to refuse new
        /// observers.
        /// </summary>
        volatile int disposed;

        ConfigFile(string path, byte[] content)
        {
            filePath = path ?? throw new ArgumentNullException(nameof(path));

            // GetDirectoryName returns an empty string for a bare name such as "app.json" and null
            // for a root, so both fall back to "." and the watcher watches the current directory.
            var dirPath = System.IO.Path.GetDirectoryName(path) ?? ".";
            if (dirPath == string.Empty) dirPath = ".";

            contentSubject = new(content);
            reloader = new(ReloadAsync);

            // The filter is the file name alone, so changes to other files in the same directory
            // raise no events.
            watcher = new FileSystemWatcher(dirPath, System.IO.Path.GetFileName(path));
            watcher.Changed += ReloadFile;
            watcher.Deleted += ReloadOnDelete;
            watcher.Renamed += ReloadOnRename;
            watcher.EnableRaisingEvents = true;
        }

        /// <summary>
        /// Null when the file did not exist at the last read.
        /// </summary>
        public byte[] Value => contentSubject.Value;
        public string Path => filePath;

        public static async Task<ConfigFile> LoadAsync(string path, CancellationToken ct = default)
        {
            if (path is null)
                throw new ArgumentNullException(nameof(path));
            
            // Content is read before construction, so the watcher starts only once an initial
            // value exists; a missing file gives a null initial value.
            var content = await ReadContentAsync(path, ct).ConfigureAwait(false);
            return new(path, content);
        }

        public static async Task<byte[]?> ReadContentAsync(string path, CancellationToken ct = default)
        {
            // A missing file is reported as null rather than as an exception, and ReloadAsync
            // treats null as the content of an absent file.
            if (!File.Exists(path))
                return null;

            try
            {
                await using var stream = await OpenWithRetryAsync(
                    path, 
                    FileMode.Open, 
                    FileAccess.Read, 
                    FileShare.Read, 
                    ct)
                .ConfigureAwait(false);
                return await qcwqn.uvmvv(stream, ct).ConfigureAwait(false);
            }
            catch (FileNotFoundException)
            {
                return null;
            }
        }

        async Task ReloadAsync(CancellationToken ct)
        {
            try
            {
                var content = await ReadContentAsync(filePath, ct).ConfigureAwait(false);
                var current = contentSubject.Value;
                // Two nulls, or equal byte sequences, count as unchanged: only reloadedEvent is
                // set and subscribers receive nothing.
                if (
                    (content is null && current is null) || 
                    (content is not null && 
                    current is not null && 
                    content.SequenceEqual(current)))
                {
                    reloadedEvent.Set();
                    return;
                }

                contentSubject.OnNext(content);
            }
            catch (OperationCanceledException)
            {
                // Cancellation completes the stream for every subscriber instead of pushing a
                // value.
                contentSubject.OnCompleted();
            }
            catch (Exception ex)
            {
                Log.Error("Error reloading file {Path}: {ErrMsg}", filePath, ex.Message);
                contentSubject.OnError(ex);
            }
            // Reached after a new value, a completion or an error, so changedEvent fires for each
            // of these but not for unchanged content.
            changedEvent.Set();
            reloadedEvent.Set();
        }

        public void Dispose()
        {
            // Exchange returns the old value, so only the first call runs the teardown, even when
            // two calls race.
            if (Interlocked.Exchange(ref disposed, 1) == 0)
            {
                watcher.EnableRaisingEvents = false;
                watcher.Dispose();
                cancellation.Cancel();
                reloader.Dispose();
            }
        }

        public IDisposable Subscribe(IObserver<byte[]> observer)
        {
            if (disposed == 1)
                throw new ObjectDisposedException(nameof(ConfigFile));

            // BehaviorSubject sends the current Value to the new observer at once, then each later
            // change.
            return contentSubject.Subscribe(observer);
        }

        /// <summary>
        /// An auto-reset event releases one waiter per Set, and a Set with no waiter stays pending
        /// until the next wait.
        /// </summary>
        public Task WaitForChangeAsync(CancellationToken ct = default) => changedEvent.WaitAsync(ct);
        public Task WaitForChangeAsync(TimeSpan timeout) => sfuxy.sbveq(WaitForChangeAsync, timeout);

        public Task WaitForReloadingAfter(CancellationToken ct = default) => reloadedEvent.WaitAsync(ct);
        public Task WaitForReloadingAfter(TimeSpan timeout) => sfuxy.sbveq(WaitForReloadingAfter, timeout);

        public static async Task<FileStream> OpenWithRetryAsync(string path, FileMode mode, FileAccess access, FileShare share, CancellationToken ct = default)
        {
            string? error = null;

            for (var num = 0; ; num++)
            {
                // Attempts are 100 ms apart: warnings come at attempts 5, 15, 25, 35 and 45, about
                // once a second, then errors at 605, 1205 and so on, about once a minute; each
                // logs the message of the previous failure.
                if (num % 10 == 5 && num < 50)
                    Log.Warning("Access denied to file {Path}. Retrying. Error: {err}", path, error);
                else if (num % 600 == 5 && num > 50)
                    Log.Error("Access denied to file {Path}. Retrying. Error: {err}", path, error);

                try
                {
                    return File.Open(path, mode, access, share);
                }
                catch (IOException ex)
                {
                    error = ex.Message;
                }

                // The loop has no attempt limit; it ends on success or when ct cancels this delay,
                // which throws.
                await Task.Delay(100, ct).ConfigureAwait(false);
            }
        }

        void ReloadFile(object _, FileSystemEventArgs args)
        {
            // Only Changed notifications reach the reloader through this handler.
            if (args.ChangeType != WatcherChangeTypes.Changed)
                return;

            reloader.epjjw();
        }

        void ReloadOnDelete(object _, FileSystemEventArgs args) =>
            reloader.epjjw();

        void ReloadOnRename(object _, RenamedEventArgs args) =>
            reloader.epjjw();
    }
}
