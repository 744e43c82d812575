/*
 * Keeps the latest bytes of one file and publishes them to observers whenever they change. A
 * FileSystemWatcher on the file's directory, filtered to its name, turns change, delete and rename
 * events into calls on the vrwzh trigger, which runs PollAsync. The poll rereads the file through
 * ozkkg and oyokm and pushes the bytes into a BehaviorSubject only when they differ from the
 * stored value. Two auto-reset events let callers await either a poll that published or any
 * finished poll. Null content stands for a missing file.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Nito.AsyncEx;

namespace qdhhk
{
    public class xcjvy : IDisposable, IObservable<byte[]>
    {
        private readonly FileSystemWatcher watcher;
        /// <summary>
        /// Holds the current bytes, null while the file is absent; a new subscriber receives this
        /// value first.
        /// </summary>
        private readonly System.Reactive.Subjects.BehaviorSubject<byte[]> content;
        private readonly AsyncAutoResetEvent pollFinished = new();
        private readonly AsyncAutoResetEvent checkFinished = new();
        private readonly vrwzh trigger;
        private readonly CancellationTokenSource cancellation = new();
        private readonly string filePath;
        /// <summary>
        /// 0 until Dispose runs, then 1; it is set atomically so teardown happens once.
        /// </summary>
        private volatile int disposed;

        private xcjvy(string path, byte[] initialContent)
        {
            this.filePath = path ?? throw new ArgumentNullException(nameof(path));
            var directory = Path.GetDirectoryName(path) ?? "";
            // A bare file name yields an empty directory, which FileSystemWatcher rejects, so the
            // current directory is watched instead.
            var watchedDirectory = directory == string.Empty ? "." : directory;
            this.content = new System.Reactive.Subjects.BehaviorSubject<byte[]>(initialContent);
            this.trigger = new vrwzh(this.PollAsync);
            this.watcher = new FileSystemWatcher(watchedDirectory, Path.GetFileName(path));
            this.watcher.Changed += this.OnChanged;
            this.watcher.Deleted += this.OnDeleted;
            this.watcher.Renamed += this.OnRenamed;
            // Raising starts only after the subject, trigger and handlers exist, so an early event
            // finds them ready.
            this.watcher.EnableRaisingEvents = true;
        }

        // --- 公有属性...
        public byte[] cirhw => this.content.Value;

        public string dbfqd => this.filePath;

        // --- 公有方法...
        async public static Task<xcjvy> zkmyn(string path, CancellationToken cancellationToken = default)
        {
            byte[] initialContent;
            if (path == null) throw new ArgumentNullException(nameof(path));
            // The first read happens before the watcher exists; if the file is missing the poller
            // starts with null.
            initialContent = await xcjvy.ozkkg(path, cancellationToken).ConfigureAwait(false);
            xcjvy poller = new xcjvy(path, initialContent);
            return poller;
        }

        async public static Task<byte[]> ozkkg(string path, CancellationToken cancellationToken = default)
        {
            byte[] data;
            // A missing file gives null rather than an exception; the catch below covers the file
            // vanishing between this check and the open.
            if (!File.Exists(path))
                return null;
            try
            {
                await using var stream = await oyokm(path, FileMode.Open, FileAccess.Read, FileShare.Read, cancellationToken).ConfigureAwait(false);
                data = await whvdn.odkyq(stream, cancellationToken).ConfigureAwait(false);
            }
            catch (FileNotFoundException)
            {
                data = null;
            }

            return data;
        }

        private async Task PollAsync(CancellationToken cancellationToken)
        {
            byte[] current;
            byte[] previous;
            Exception error;
            try
            {
                current = await xcjvy.ozkkg(this.filePath, cancellationToken).ConfigureAwait(false);
                previous = this.content.Value;
                // Unchanged means both are null (file still missing) or the bytes are equal; then
                // only checkFinished is signalled and subscribers hear nothing. A change to or
                // from null, such as a deletion, is published.
                if ((current == null && previous == null) || current != null && previous != null && current.SequenceEqual(previous))
                {
                    this.checkFinished.Set();
                    return;
                }
                this.content.OnNext(current);
            }
            catch (OperationCanceledException)
            {
                // Cancellation ends the stream normally; after OnCompleted or OnError the subject
                // emits no further values.
                this.content.OnCompleted();
            }
            catch (Exception eu)
            {
                error = eu;
                Serilog.Log.Error("[{Service}] Error in the poller loop: {Message}", this.filePath, error.Message);
                this.content.OnError(error);
            }
            // pollFinished marks a poll that published, completed or failed; checkFinished marks
            // every poll. Being auto-reset, a Set with no waiter stays pending and releases the
            // next wait.
            this.pollFinished.Set();
            this.checkFinished.Set();
        }

        public void Dispose()
        {
            bool first;
            // Exchange returns the old flag, so only the first of concurrent calls sees 0 and
            // tears down.
            first = Interlocked.Exchange(ref this.disposed, 1) == 0;
            if (first)
            {
                // The watcher is stopped first so it raises no further triggers while the trigger
                // is being disposed.
                this.watcher.EnableRaisingEvents = false;
                this.watcher.Dispose();
                this.cancellation.Cancel();
                this.trigger.Dispose();
            }
        }

        public IDisposable Subscribe(IObserver<byte[]> observer)
        {
            if (this.disposed == 1)
                throw new ObjectDisposedException("The poller has been disposed.");
            return this.content.Subscribe(observer);
        }

        // --- 使用 Nito.AsyncEx.AsyncAutoResetEvent 提供非阻塞的等待能力...
        public Task tgusn(CancellationToken cancellationToken = default) => this.pollFinished.WaitAsync(cancellationToken);

        public Task nmigb(TimeSpan timeout) => zccvz.wodcs(this.tgusn, timeout);

        public Task zbxky(CancellationToken cancellationToken = default) => this.checkFinished.WaitAsync(cancellationToken);

        public Task kvlku(TimeSpan timeout) => zccvz.wodcs(this.zbxky, timeout);

        async public static Task<FileStream> oyokm(string path, FileMode mode, FileAccess access, FileShare share, CancellationToken cancellationToken = default)
        {
            string lastError = null;
            for (int attempt = 0; ; attempt++)
            {
                // With a 100 ms delay per attempt, a warning is logged at attempts 5, 15, 25, 35
                // and 45, about once a second; after that an error is logged at attempts 605, 1205
                // and so on, roughly once a minute.
                if (attempt % 10 == 5 && attempt < 50)
                    Serilog.Log.Warning("[{Service}] Unable to open the source file: {Message}", path, lastError);
                else
                {
                    if (attempt % 600 == 5 && attempt > 50)
                        Serilog.Log.Error("[{Service}] Unable to open the source file: {Message}", path, lastError);
                }

                // Only IOException is retried, except a missing file. Other failures, such as
                // access denied or a missing file, leave the loop and reach the caller.
                try { return File.Open(path, mode, access, share); }
                catch (IOException ex) when (ex is not FileNotFoundException) { lastError = ex.Message; }
                // The loop ends only by a successful open or by an exception; cancelling the token
                // makes this delay throw.
                await Task.Delay(100, cancellationToken).ConfigureAwait(false);
            }
        }

        // --- 私有方法...
        private void OnChanged(object sender, FileSystemEventArgs e)
        {
            // Only content changes of the watched name start a poll.
            if (e.ChangeType != WatcherChangeTypes.Changed)
                return;
            this.trigger.tlxvl();
        }

        private void OnDeleted(object sender, FileSystemEventArgs e) => this.trigger.tlxvl();

        /// <summary>
        /// A deletion or rename also polls, so the content becomes null or picks up a file renamed
        /// onto the watched name.
        /// </summary>
        private void OnRenamed(object sender, RenamedEventArgs e) => this.trigger.tlxvl();
    }
}
