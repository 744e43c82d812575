/*
 * Keeps an in-memory copy of one file in step with the disk. A FileSystemWatcher on that file's
 * directory and name sends change and rename events to _reloadTrigger, which was built around
 * Reload, and sends deletions straight to Publish. Reload reads the bytes and hands them to
 * Update, which publishes a new numbered FileSnapshot only when the SHA-1 hash differs from the
 * current one. Publish stores the snapshot, runs the change or delete callback, and completes the
 * task that WaitForChangeAsync callers await.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Castle.Core;

namespace Utilities
{
	/// <summary>
	/// A null Content means the file is absent, and Publish uses it to choose the delete callback;
	/// Empty is default, so its Hash is null too and its Version is 0.
	/// </summary>
	public readonly struct FileSnapshot
	{
		public readonly byte[] Hash;
		public readonly byte[] Content;
		public readonly int Version;
		public FileSnapshot(byte[] content, byte[] hash, int version) => (this.Content, this.Hash, this.Version) = (content, hash, version);
		public static readonly FileSnapshot Empty = default;
	}

	public class WatchedFile : IDisposable, IStartable
	{
		private readonly string _fileName;

		private FileSystemWatcher _watcher;
		/// <summary>
		/// Replaced on every Publish, so each completed task carries exactly one snapshot.
		/// </summary>
		private TaskCompletionSource<FileSnapshot> _changeSource;

		private readonly System.Action<FileSnapshot> _onChange;
		private readonly System.Action _onDelete;

		private int _version;

		private readonly oiwmk _reloadTrigger;
		private readonly HashAlgorithm _hasher = SHA1.Create();
		private readonly object _sync = new object();
		private FileSnapshot _current;

		public FileSnapshot Current { get => _current; private set => _current = value; }

		public WatchedFile(string fileName, bool autostart, bool startTrigger, Action<FileSnapshot> onChange = null, Action onDelete = null)
		{
			this._fileName = fileName ?? throw new ArgumentNullException(nameof(fileName));
			this._onChange = onChange;
			this._onDelete = onDelete;

			// A bare file name yields an empty directory, which is then mapped to the current directory.
			string fileDir = Path.GetDirectoryName(fileName) ?? ".";
			if (fileDir == string.Empty) fileDir = ".";

			this._reloadTrigger = new(Reload);
			this._watcher = new(fileDir, Path.GetFileName(fileName));

			this._watcher.Changed += OnChanged;
			this._watcher.Deleted += OnDeleted;
			this._watcher.Renamed += OnRenamed;
			this._changeSource = new();

			if (startTrigger)
			{
				if (!File.Exists(_fileName))
					Publish(FileSnapshot.Empty);
				else Reload();
			}

			if (autostart)
				Start();
		}

		private void Reload()
		{
			lock (_sync)
				try
				{
					byte[] b;
					// A missing file publishes the empty snapshot; any other IOException publishes
					// nothing and asks _reloadTrigger again after 100 ms.
					try { b = File.ReadAllBytes(_fileName); }
					catch (FileNotFoundException) { Publish(default); return; }
					catch (IOException)
					{
						Task.Delay(100).ContinueWith(_ => _reloadTrigger.ddzkx());
						return;
					}

					Update(b);
				}
				finally { }
		}

		private FileSnapshot Update(byte[] content)
		{
			lock (_sync)
				try
				{
					// Equal hashes mean unchanged bytes, so the current snapshot is returned
					// without publishing; a null current hash, as in Empty, always counts as a
					// change.
					while (true)
					{
						byte[] s = _hasher.ComputeHash(content);
						byte[] e0 = Current.Hash;
						if (e0 is null || !e0.SequenceEqual(s)) break;
						else return Current;
					}

					// Interlocked.Increment returns the new value, so the first content gets
					// version 0, the next 1.
					var state = new FileSnapshot(content, _hasher.ComputeHash(content), Interlocked.Increment(ref _version) - 1);
					return Publish(state);
				}
				finally { }
		}

		private FileSnapshot Publish(FileSnapshot snapshot)
		{
			Current = snapshot;
			if (snapshot.Content is not null)
				_onChange?.Invoke(snapshot);
			else _onDelete?.Invoke();

			// The new source is swapped in before the old one completes, so its awaiters resume
			// with this snapshot while later waiters wait for the next publish.
			Interlocked.Exchange(ref _changeSource, new()).SetResult(snapshot);
			return snapshot;
		}

		public void Dispose()
		{
			_watcher?.Dispose();
			_watcher = null;
		}

		public void Start() => _watcher.EnableRaisingEvents = true;
		public void Stop() => _watcher.EnableRaisingEvents = false;

		private void OnChanged(object sender, FileSystemEventArgs e)
		{
			if (e.ChangeType is not WatcherChangeTypes.Changed) return;
			this._reloadTrigger.ddzkx();
		}

		private void OnDeleted(object sender, FileSystemEventArgs e)
		{
			lock (_sync)
				Publish(FileSnapshot.Empty);
		}

		private void OnRenamed(object sender, RenamedEventArgs e)
		{
			if (File.Exists(this._fileName))
			{
				this._reloadTrigger.ddzkx();
				return;
			}

			lock (_sync)
				Publish(FileSnapshot.Empty);
		}

		public async Task<FileSnapshot> WaitForChangeAsync(TimeSpan timeout)
		{
			// The task is captured once, so only a publish after this call completes it; losing to
			// the delay throws TimeoutException.
			Task a = Task.Delay(timeout);
			Task<FileSnapshot> c = this._changeSource.Task;

			await Task.WhenAny(new[] { a, c }).ConfigureAwait(false);
			return c.IsCompleted ? c.Result : throw new TimeoutException();
		}

		public async Task<FileSnapshot> WriteAsync(byte[] content)
		{
			// OpenWrite does not truncate, hence SetLength(0). Update publishes before writing, so
			// a later reload of these bytes finds a matching hash and publishes nothing.
			await using FileStream b = File.OpenWrite(this._fileName);
			b.SetLength(0);
			FileSnapshot snapshot = this.Update(content);
			await b.WriteAsync(content, 0, content.Length).ConfigureAwait(false);
			return snapshot;
		}
	}
}
