using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Reactive.Subjects;
using Nito.AsyncEx;
using Serilog;

namespace zalbenor;

/// <summary>
/// A class that provides observables for a file, which emit changes to the file.
/// </summary>
public class FileWatcherObservable : IDisposable, IObservable<byte[]>
{
    /// <summary>
    /// Create a new observable for a file.
    /// </summary>
    /// <param name="fileName">Filename to monitor.</param>
    public static async Task<FileWatcherObservable> CreateAsync(string fileName, CancellationToken cancellationToken = default)
    {
        ArgumentNullException.ThrowIfNull(fileName, nameof(fileName));

        var initialContents = await ReadFileAsync(fileName, cancellationToken).ConfigureAwait(false);
        
        return new FileWatcherObservable(fileName, initialContents);
    }

    /// <summary>
    /// Read a file which may be locked by other processes.
    /// </summary>
    /// <param name="fileName">Filename to read.</param>
    /// <returns>Contents of the file. For non-existent files, returns null.</returns>
    public static async Task<byte[]?> ReadFileAsync(string fileName, CancellationToken cancellationToken = default)
    {
        FileStream? stream = null;

        try
        {
            // Checked before opening, because OpenFileAsync would otherwise keep retrying a
            // missing file until cancelled.
            if (!File.Exists(fileName)) return null;
            
            stream = await OpenFileAsync(fileName, FileMode.Open,
                FileAccess.Read, FileShare.Read, cancellationToken).ConfigureAwait(false);

            return await zhfvk.xjgox(stream, cancellationToken).ConfigureAwait(false);
        }
        catch (FileNotFoundException)
        {
            return null;
        }
        finally
        {
            if (stream != null) await stream.DisposeAsync();
        }
    }
    
    private readonly FileSystemWatcher watcher;
    private readonly BehaviorSubject<byte[]?> contents;
    private readonly ivfws reader;
    private readonly string fileName;
    private volatile int disposed;

    private readonly AsyncAutoResetEvent changedEvent;
    private readonly AsyncAutoResetEvent readCompletedEvent;
    private readonly CancellationTokenSource cancellationTokenSource;

    private FileWatcherObservable(string fileName, byte[]? initialContents)
    {
        this.fileName = fileName ?? throw new ArgumentNullException(nameof(fileName));
        // A bare file name has an empty directory part, which is replaced by the current directory
        // so the watcher gets a valid path.
        var parentDirectory = Path.GetDirectoryName(fileName) ?? "/";
        if (parentDirectory == string.Empty) parentDirectory = ".";

        cancellationTokenSource = new CancellationTokenSource();
        changedEvent = new AsyncAutoResetEvent();
        readCompletedEvent = new AsyncAutoResetEvent();

        // The behaviour subject replays the latest contents, so each new subscriber receives the
        // current value right away.
        contents = new BehaviorSubject<byte[]?>(initialContents);

        reader = new ivfws(ReadAndPublishAsync);
        // Watches the parent directory filtered to this one name, so deletes and renames of the
        // file are reported as well.
        watcher = new FileSystemWatcher(parentDirectory, Path.GetFileName(fileName));
        
        watcher.Changed += OnChanged;
        watcher.Deleted += OnDeleted;
        watcher.Renamed += OnRenamed;

        watcher.EnableRaisingEvents = true;
    }

    /// <summary>
    /// Get the current contents of the file.
    /// </summary>
    /// <remarks>
    /// Note that a read running at the same time can cause this to return an outdated or null value.
    /// Prefer to use the observable instead (<see cref="IObservable{T}"/>).
    /// </remarks>
    public byte[]? Value => contents.Value;

    /// <summary>
    /// Get the file name of the file being monitored.
    /// </summary>
    public string FileName => fileName;

    private async Task ReadAndPublishAsync(CancellationToken cancellationToken)
    {
        try
        {
            var newContents = await ReadFileAsync(fileName, cancellationToken).ConfigureAwait(false);
            var oldContents = contents.Value;

            // Account for nullability nuances
            if ((newContents == null && oldContents == null)
               || (newContents != null && oldContents != null && newContents.AsSpan().SequenceEqual(oldContents)))
            {
                readCompletedEvent.Set();
                return;
            }

            contents.OnNext(newContents);
        }
        catch (OperationCanceledException)
        {
            // Cancellation completes the stream, so subscribers are told that no further values
            // will arrive.
            contents.OnCompleted();
        }
        catch (Exception ex)
        {
            Log.Error("An error occured while reading file {Filename}: {Message}",
                this.fileName, ex.Message);
            // An error ends the subject, and later changes are no longer published to subscribers.
            contents.OnError(ex);
        }

        // Notify both events after a change, an error or cancellation
        changedEvent.Set();
        readCompletedEvent.Set();
    }

    /// <summary>
    /// Dispose this observable and stop file watching.
    /// </summary>
    public void Dispose()
    {
        // The exchange makes Dispose run its body only once, even when it is called concurrently.
        if (Interlocked.Exchange(ref disposed, 1) == 0)
        {
            // Events are switched off before the token is cancelled so that no new read is queued
            // while shutdown is under way.
            watcher.EnableRaisingEvents = false;
            watcher.Dispose();
            
            cancellationTokenSource.Cancel();
            reader.Dispose();
        }
    }

    /// <summary>
    /// Subscribe to this file watcher.
    /// Change notifications will start being raised immediately. The previous file contents
    /// are cached - one notification is raised at the time of subscription.
    /// </summary>
    /// <remarks>
    /// If the file is deleted, a null is passed as an argument.
    /// </remarks>
    /// <param name="observer">The observer to subscribe.</param>
    /// <returns>Subscription object representing the subscription.</returns>
    public IDisposable Subscribe(IObserver<byte[]> observer)
    {
        if (disposed == 1) throw new ObjectDisposedException(nameof(FileWatcherObservable));

        return contents.Subscribe(observer);
    }

    /// <summary>
    /// Wait until a change of the file contents has been published, or the read has failed or been cancelled.
    /// </summary>
    public Task WaitForChangeAsync(CancellationToken cancellationToken = default)
        => changedEvent.WaitAsync(cancellationToken);
    
    /// <summary>
    /// Wait until a change of the file contents has been published, or the read has failed or been cancelled.
    /// </summary>
    /// <param name="timeout">Maximum time to wait. <see cref="Timeout.InfiniteTimeSpan"/> can be used to wait indefinitely.</param>
    /// <exception cref="TimeoutException">Timeout has expired.</exception>
    public Task WaitForChangeAsync(TimeSpan timeout) => fxrrd.zuyqv(WaitForChangeAsync, timeout);
    
    /// <summary>
    /// Wait until the file watchers' read has been completed, whether the contents have changed or not.
    /// </summary>
    public Task WaitForReadAsync(CancellationToken cancellationToken = default)
        => readCompletedEvent.WaitAsync(cancellationToken);
    
    /// <summary>
    /// Wait until the file watchers' read has been completed, whether the contents have changed or not.
    /// </summary>
    /// <param name="timeout">Maximum time to wait. <see cref="Timeout.InfiniteTimeSpan"/> can be used to wait indefinitely.</param>
    /// <exception cref="TimeoutException">Timeout has expired.</exception>
    public Task WaitForReadAsync(TimeSpan timeout) => fxrrd.zuyqv(WaitForReadAsync, timeout);

    public static async Task<FileStream> OpenFileAsync(string path, FileMode fileMode, FileAccess fileAccess, FileShare fileShare,
        CancellationToken cancellationToken = default)
    {
        string? message = null;
        // Retries without limit; only the cancellation token, through Task.Delay, ends the loop
        // when the file stays locked.
        for (int i = 0; ; i++)
        {
            // Logs a warning at attempts 5, 15, 25, 35 and 45, roughly once a second at the 100 ms
            // delay, and after that an error at attempts 605, 1205 and so on, about once a minute.
            if (i % 10 == 5 && i < 50)
                Log.Warning("File {Filename} is not accessible, retrying: {Message}", path, message);
            else if (i % 600 == 5 && i > 50)
                Log.Error("File {Filename} is not accessible, retrying: {Message}", path, message);

            try
            {
                return File.Open(path, fileMode, fileAccess, fileShare);
            }
            catch (IOException ioe)
            {
                message = ioe.Message;
            }

            await Task.Delay(100, cancellationToken).ConfigureAwait(false);
        }
    }

    private void OnChanged(object sender, FileSystemEventArgs e)
    {
        // Other change types are ignored here; deletions and renames come through their own
        // handlers.
        if (e.ChangeType != WatcherChangeTypes.Changed) return;
        reader.gqvxc();
    }

    /// <summary>
    /// A deleted file is read as null, which is then published to subscribers.
    /// </summary>
    private void OnDeleted(object sender, FileSystemEventArgs e)
    {
        reader.gqvxc();
    }

    private void OnRenamed(object sender, RenamedEventArgs e)
    {
        reader.gqvxc();
    }
}

/// <summary>
/// Extensions of the <see cref="FileWatcherObservable"/> class.
/// </summary>
public static class FileWatcherObservableExtensions
{
    /// <summary>
    /// Overwrite the file this <see cref="FileWatcherObservable"/> monitors with the value provided.
    /// </summary>
    /// <returns>A task indicating when the write has been completed.</returns>
    public static async Task WriteAsync(this FileWatcherObservable source, ReadOnlyMemory<byte> value, CancellationToken cancellationToken = default)
    {
        var fileStream = await FileWatcherObservable.OpenFileAsync(source.FileName, FileMode.Create, FileAccess.Write, FileShare.None,
            cancellationToken).ConfigureAwait(false);

        Task waitTask;
        try
        {
            // Created inside the try so that a failed write still closes and disposes the stream
            // in the finally block.
            // A signal left by an earlier read that nobody awaited is consumed first, so the wait
            // below completes only after a read that follows this write.
            _ = source.WaitForReadAsync(new CancellationToken(true));
            waitTask = source.WaitForReadAsync(cancellationToken);
            await fileStream.WriteAsync(value, cancellationToken).ConfigureAwait(false);
        }
        finally
        {
            // Closing releases the exclusive lock at once, so the watcher's read can open the
            // file.
            fileStream.Close(); // close the file here to minimize the time interval for other processes to unlock it
            await fileStream.DisposeAsync().ConfigureAwait(false);
        }

        // The wait task is created before the write starts, so the read triggered by this write
        // cannot complete before anyone is waiting for it.
        await waitTask.ConfigureAwait(false);
    }
}

/// <summary>
/// Provides helpers to invoke actions with error logging.
/// </summary>
public static class SafeInvoker
{
    /// <summary>
    /// Invoke the action provided and log any exceptions to the Serilog log output.
    /// </summary>
    /// <param name="action">Action to invoke.</param>
    /// <param name="errorMessage">Message to append to the exception translation in the log output.</param>
    public static void InvokeLoggingErrors(Action action, string errorMessage)
    {
        try
        {
            action();
        }
        catch (Exception ex)
        {
            Log.Error(ex, errorMessage);
        }
    }
}
