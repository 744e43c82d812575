/*
 * Collects the attributes, times, property bag, content stream and child contexts to apply when a
 * node is created. The stream, bag and child list are created lazily on first access. CreateChild
 * copies the parent's settings into a new context and moves the content stream to it, so only one
 * context disposes that stream. After Dispose, members that call ThrowIfDisposed throw
 * ObjectDisposedException; HasContentStream does not check.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Rebex.FileSystem
{
	/// <summary>
	/// Holds the settings, content and children of a node.
	/// </summary>
	internal class NodeCreationContext : IDisposable
	{
		// fields
		private bool _disposed;
		private NodePropertyBag _properties;
		private Stream _contentStream;
		private readonly VfsNode _node;
		private bool _enabled;
		private NodeAttributes _attributes;
		private NodeTimeInfo _timeInfo;
		private readonly string _pathKey;
		private List<NodeCreationContext> _children;

		// ctors
		public NodeCreationContext(VfsNode node, bool enabled = true)
		{
			_node = node;
			_enabled = enabled;
			_timeInfo = node.TimeInfo;
			_attributes = node.Attributes;
			// The key is computed once here, from the node's path at construction time.
			_pathKey = GetPathKey(_node.Path);
			_children = null;
		}

		public NodeAttributes Attributes
		{
			get
			{
				ThrowIfDisposed();
				return _attributes;
			}
			set
			{
				ThrowIfDisposed();
				_attributes = value;
			}
		}

		public bool Enabled
		{
			get
			{
				ThrowIfDisposed();
				return _enabled;
			}
			set
			{
				ThrowIfDisposed();
				_enabled = value;
			}
		}

		public VfsNode Node
		{
			get
			{
				ThrowIfDisposed();
				return _node;
			}
		}

		public string PathKey
		{
			get
			{
				ThrowIfDisposed();
				return _pathKey;
			}
		}

		public Stream ContentStream
		{
			get
			{
				ThrowIfDisposed();
				// Reading this with no stream assigned creates an empty ContentBufferStream, which
				// makes HasContentStream true from then on.
				return _contentStream ?? (_contentStream = new ContentBufferStream());
			}
			set
			{
				ThrowIfDisposed();
				// Assigning the same stream again does nothing. A replaced stream is not disposed
				// here.
				if (ReferenceEquals(value, _contentStream))
					return;

				_contentStream = value;
			}
		}

		public bool HasContentStream
		{
			get { return _contentStream != null; }
		}

		public bool IsFile()
		{
			return Node.IsFile;
		}

		public bool HasChildren
		{
			get
			{
				ThrowIfDisposed();
				// Tests the field first so that asking does not allocate the list.
				return _children != null && Children.Count > 0;
			}
		}

		public NodeTimeInfo TimeInfo
		{
			get
			{
				ThrowIfDisposed();
				return _timeInfo;
			}
			set
			{
				ThrowIfDisposed();
				_timeInfo = value;
			}
		}

		public NodePropertyBag Properties
		{
			get
			{
				ThrowIfDisposed();
				return _properties ?? (_properties = new NodePropertyBag());
			}
		}

		public List<NodeCreationContext> Children
		{
			get
			{
				ThrowIfDisposed();
				return _children ?? (_children = new List<NodeCreationContext>());
			}
		}

		// hands the content stream over to the new context
		public NodeCreationContext CreateChild(VfsNode node, bool enabled = true)
		{
			var child = new NodeCreationContext(node, enabled);
			child._attributes = _attributes;
			child._timeInfo = _timeInfo;
			// The bag is shared by reference, not copied. Children are not passed to the child
			// context.
			child._properties = _properties;
			child._contentStream = _contentStream;
			// Clearing the field keeps the parent's Dispose from closing a stream the child now
			// owns. A later read on the parent yields a new empty buffer.
			_contentStream = null;
			return child;
		}

		public void Dispose()
		{
			if (_disposed)
				return;

			Dispose(true);
			_disposed = true;
		}

		public void SetContent(Stream source)
		{
			var buffer = new ContentBufferStream();
			// Copies from the source's current position, then rewinds the buffer so readers start
			// at its beginning. The source stays with the caller.
			source.CopyTo(buffer);
			buffer.Position = 0;
			ContentStream = buffer;
		}

		public static string GetPathKey(VfsPath path)
		{
			return PathKeyHelper.GetKey(path.FullPath);
		}

		protected virtual void Dispose(bool disposing)
		{
			// Only the content stream is disposed; child contexts are left as they are.
			if (disposing && _contentStream != null)
				_contentStream.Dispose();
		}

		private void ThrowIfDisposed()
		{
			if (_disposed)
				throw new ObjectDisposedException(GetType().FullName);
		}
	} // class NodeCreationContext
} // namespace Rebex.FileSystem
