/*
 * Writes log messages to a file, letting several instances that name the same file share one open
 * stream. A static dictionary, locked on every open and release, maps a path key to a
 * reference-counted SharedLogFile. The constructor creates and registers one or adds a reference.
 * Disposal or finalization releases it, closing the stream and removing the entry at count zero.
 * Each message is written under the shared file's lock and flushed at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;

namespace tzguv
{
	public class uehgh : hniya
	{
		private class SharedLogFile
		{
			private readonly object syncRoot;

			private readonly string key;

			private readonly Stream stream;

			private readonly TextWriter writer;

			private int referenceCount;

			public string Key => key;

			public SharedLogFile(string key, string path)
			{
				syncRoot = new object();
				this.key = key;
				referenceCount = 1;
				stream = xvllp.esiva(path, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
				writer = new StreamWriter(stream, new UTF8Encoding(encoderShouldEmitUTF8Identifier: false));
			}

			public int AddReference()
			{
				// Not locked here; the count stays consistent because callers hold the openFiles
				// lock.
				referenceCount++;
				return referenceCount;
			}

			public int Release()
			{
				referenceCount--;
				return referenceCount;
			}

			public void Write(string text, bool flush)
			{
				lock (syncRoot)
				{
					writer.Write(text);
					if (flush)
					{
						writer.Flush();
					}
				}
			}

			public void Close()
			{
				// Skips closing a stream that can no longer be written, such as one already
				// closed.
				if (stream.CanWrite)
				{
					writer.Close();
				}
			}
		}

		private static readonly Dictionary<string, SharedLogFile> openFiles;

		private readonly string path;

		private SharedLogFile file;

		public string kxjsa => path;

		[Obsolete("The Filename property has been deprecated. Use the Path property instead.", true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public string thijf => path;

		protected override bool yaoai => file == null;

		static uehgh()
		{
			openFiles = new Dictionary<string, SharedLogFile>();
		}

		public uehgh(string path)
			: this(path, jlkih.ropxh)
		{
		}

		public uehgh(string path, jlkih level)
		{
			if (path == null)
			{
				throw new ArgumentNullException("path");
			}
			if (path.Length == 0)
			{
				throw new ArgumentException("Path cannot be empty.", "path");
			}
			this.path = path;
			jadfm = level;
			string text = xvllp.vibze(this.path);
			// When ucicw.phozm is false the key is lowercased, so paths differing only in case
			// share one file.
			if (!ucicw.phozm)
			{
				text = text.ToLowerInvariant();
			}
			lock (openFiles)
			{
				if (!openFiles.TryGetValue(text, out file))
				{
					file = new SharedLogFile(text, path);
					openFiles.Add(text, file);
					// The opening line goes only into a newly created file, and not at level
					// jlkih.tyoej.
					if (jadfm != jlkih.tyoej)
					{
						file.Write(ilden.pwzla("{0:yyyy-MM-dd HH:mm:ss.fff} Opening log file.{1}", DateTime.Now, Environment.NewLine), flush: false);
						zycul();
					}
				}
				else
				{
					file.AddReference();
				}
			}
		}

		protected override void ckswh(bool disposing)
		{
			lock (openFiles)
			{
				SharedLogFile current = file;
				if (current != null)
				{
					// Clearing file before releasing makes a second dispose or the finalizer do
					// nothing, and later writes throw ObjectDisposedException.
					file = null;
					if (current.Release() == 0)
					{
						openFiles.Remove(current.Key);
						current.Close();
					}
				}
			}
		}

		protected override void fohcn(string message)
		{
			SharedLogFile current = file;
			if (current == null)
			{
				throw new ObjectDisposedException(GetType().Name);
			}
			current.Write(message, flush: true);
		}

		~uehgh()
		{
			ckswh(disposing: false);
		}
	}
}
