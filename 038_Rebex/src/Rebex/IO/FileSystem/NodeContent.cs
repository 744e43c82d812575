/*
 * Holds a stream as the content of a file system node in one of three kinds: read-only,
 * delayed-write or immediate-write. The factories pick the kind; read-only content wraps the
 * source in further streams, while the other kinds use it as given. Delayed-write content can be
 * tied to one node, and at that point its stream is rewrapped together with that node.
 * ToReadOnlyContent can pass the stream on to a new read-only content, after which this instance
 * no longer disposes it, and once disposed most members throw ObjectDisposedException.
 */
using System;
using System.IO;
using Rebex.IO.FileSystem.Internal;
using tzguv;

namespace Rebex.IO.FileSystem
{
	public sealed class NodeContent : IDisposable, isnpv
	{
		private enum ContentKind
		{
			ReadOnly = 0x1,
			DelayedWrite = 0x2,
			ImmediateWrite = 0x4
		}

		private const string AlreadyAssociatedMessage = "NodeContent is already associated with different file system node: {0}. Consider use of the NodeContent.CreateDelayedWriteContent method to create unique instance of the NodeContent for the node.";

		private readonly ContentKind kind;

		private readonly huvmm info;

		/// <summary>
		/// True when Dispose may dispose the stream; cleared when the stream is handed to a
		/// read-only content.
		/// </summary>
		private bool ownsStream;

		private bool handled;

		private bool disposed;

		private bool streamHandedOver;

		private Stream stream;

		private IVfsNode node;

		private readonly Stream sourceStream;

		/// <summary>
		/// Can be set only once; a second set throws even with the same node, which is why
		/// TryAssociate checks for that node first. On delayed-write content the set replaces
		/// stream with one built from the old stream, the node and this content.
		/// </summary>
		internal IVfsNode Node
		{
			get
			{
				ThrowIfDisposed();
				return node;
			}
			set
			{
				ThrowIfDisposed();
				if (node != null)
				{
					throw new InvalidOperationException(StringUtil.Format(AlreadyAssociatedMessage, node.Path.ToString()));
				}
				node = value;
				if (IsDelayedWrite)
				{
					stream = swhhl.wtaua.qrbrq(stream, node, this);
				}
			}
		}

		internal Stream SourceStream
		{
			get
			{
				ThrowIfDisposed();
				return sourceStream;
			}
		}

		public bool IsReadOnly
		{
			get
			{
				ThrowIfDisposed();
				return kind == ContentKind.ReadOnly;
			}
		}

		internal huvmm Info
		{
			get
			{
				ThrowIfDisposed();
				return info;
			}
		}

		public bool IsDelayedWrite
		{
			get
			{
				ThrowIfDisposed();
				return kind == ContentKind.DelayedWrite;
			}
		}

		public bool IsImmediateWrite
		{
			get
			{
				ThrowIfDisposed();
				return kind == ContentKind.ImmediateWrite;
			}
		}

		public bool IsHandled
		{
			get
			{
				ThrowIfDisposed();
				return handled;
			}
		}

		/// <summary>
		/// Reads the length of the current stream, which after association is the rewrapped one
		/// rather than the source.
		/// </summary>
		public long Length
		{
			get
			{
				ThrowIfDisposed();
				return GetStream().Length;
			}
		}

		zqacw isnpv.pdhrq
		{
			get
			{
				ThrowIfDisposed();
				return Info;
			}
		}

		internal bool OwnsStream
		{
			get
			{
				ThrowIfDisposed();
				return ownsStream;
			}
		}

		/// <summary>
		/// The null check reports the parameter as "stream". Read-only content passes the ownership
		/// flag to the inner wrapper; sourceStream always keeps the unwrapped source.
		/// </summary>
		private NodeContent(Stream source, ContentKind contentKind, bool disposeStream = true)
		{
			if (source == null)
			{
				throw new ArgumentNullException("stream");
			}
			stream = ((contentKind == ContentKind.ReadOnly) ? ((Stream)new zyuuj(new lkrwl(source, disposeStream), p3: true)) : source);
			sourceStream = source;
			kind = contentKind;
			disposed = false;
			info = new huvmm();
			ownsStream = disposeStream;
		}

		internal void SetHandled(bool value)
		{
			ThrowIfDisposed();
			handled = value;
		}

		/// <summary>
		/// Repeated calls do nothing; the flag is set only after the inner dispose has run.
		/// </summary>
		public void Dispose()
		{
			if (!disposed)
			{
				Dispose(true);
				disposed = true;
			}
		}

		internal static NodeContent CreateReadOnly(Stream stream, bool disposeStream)
		{
			return new NodeContent(stream, ContentKind.ReadOnly, disposeStream);
		}

		/// <summary>
		/// The public factories leave disposeStream at true, so the content takes ownership of the
		/// caller's stream.
		/// </summary>
		public static NodeContent CreateReadOnlyContent(Stream stream)
		{
			return new NodeContent(stream, ContentKind.ReadOnly);
		}

		public static NodeContent CreateDelayedWriteContent(Stream stream)
		{
			return new NodeContent(stream, ContentKind.DelayedWrite);
		}

		internal static NodeContent CreateEmptyContent()
		{
			return new NodeContent(new gjmfv(), ContentKind.ImmediateWrite, true);
		}

		internal static NodeContent CreateForNode(Stream stream, IVfsNode node, bool disposeStream = true)
		{
			if (node == null)
			{
				throw new ArgumentNullException("node");
			}
			// The initializer sets Node, which rewraps the delayed-write stream around the node at
			// once.
			return new NodeContent(stream, ContentKind.DelayedWrite, disposeStream) { Node = node };
		}

		public static NodeContent CreateImmediateWriteContent(Stream stream)
		{
			return new NodeContent(stream, ContentKind.ImmediateWrite);
		}

		/// <summary>
		/// Returns this when already read-only. Otherwise the new content owns the stream if this
		/// one owned it or is delayed-write, and this instance gives up ownership and marks the
		/// stream as handed over so its own Dispose leaves it alone.
		/// </summary>
		internal NodeContent ToReadOnlyContent()
		{
			ThrowIfDisposed();
			if (IsReadOnly)
			{
				return this;
			}
			NodeContent val = CreateReadOnly(GetStream(), OwnsStream || IsDelayedWrite);
			ownsStream = false;
			streamHandedOver = true;
			return val;
		}

		/// <summary>
		/// Only delayed-write content can be associated. The same node again returns true without
		/// touching Node, whose setter would throw; a different node goes through the setter, which
		/// throws if another node is already set.
		/// </summary>
		internal bool TryAssociate(IVfsNode target)
		{
			if (!IsDelayedWrite)
			{
				return false;
			}
			if (target == node)
			{
				return true;
			}
			Node = target;
			return true;
		}

		public Stream GetStream()
		{
			ThrowIfDisposed();
			return stream;
		}

		private void Dispose(bool disposing)
		{
			// Delayed-write streams are disposed even when not owned, since they were rewrapped
			// around the node on association, unless they were handed over to read-only content.
			if (disposing && stream != null && !streamHandedOver
				&& (ownsStream || kind == ContentKind.DelayedWrite))
			{
				stream.Dispose();
			}
		}

		private void ThrowIfDisposed()
		{
			if (disposed)
			{
				throw new ObjectDisposedException(GetType().FullName);
			}
		}
	}
}
