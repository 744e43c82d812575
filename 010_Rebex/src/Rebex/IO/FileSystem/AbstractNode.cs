using System;
using System.Collections.Generic;
using System.IO;

namespace Rebex.IO.FileSystem {
	/// <summary>
	/// An "abstract file system node".<br />
	/// Used by a <see cref="RAMProvider" />.
	/// </summary>
	/// <remarks>
	/// <para>
	/// This class actually stores all internal data about a node, used by a <see cref="RAMProvider" /> - including <see
	/// cref="Attributes" />, <see cref="ChildNodes" />, <see cref="Content" /> (file data) and a <see
	/// cref="UserData" />.
	/// </para>
	/// </remarks>
	internal class AbstractNode : IDisposable {
		/// <summary>
		/// Once set, every public member except IsContentAvailable and HasParent throws
		/// ObjectDisposedException.
		/// </summary>
		private bool disposed;
		private UserData userData;
		private Stream content;
		private readonly FileSystemNode node;

		private bool isVisible;
		private NodeAttributes attrs;
		private NodeTimeInfo timeInfo;
		private readonly string path;

		private List<AbstractNode> childNodes;

		/// <summary>
		/// Creates a new abstract node.
		/// </summary>
		/// <param name="node" />
		/// <param name="isVisible" />
		public AbstractNode(FileSystemNode node, bool isVisible = true) {
			this.node = node;
			this.isVisible = isVisible;

			// Time info and attributes start as the file system node's values; later changes are
			// held here and are not written back to the node.
			this.timeInfo = node.timeInfo;
			this.attrs = node.attributes;

			// The standardized path is computed once, so it is also the key under which the
			// provider stores this node.
			path = GetStandardizedPath(this.node.path);

			this.childNodes = null;
		}

		/// <summary>
		/// Gets or sets this node's attributes.
		/// </summary>
		/// <value>
		/// This nodes's attributes.
		/// </value>
		public NodeAttributes Attributes {
			get {
				EnsureNotDisposed();
				return attrs;
			}
			set {
				EnsureNotDisposed();
				attrs = value;
			}
		}

		/// <summary>
		/// Gets or sets the visible flag of this node.
		/// </summary>
		/// <value>
		/// <c>true</c> if this node is visible; otherwise, <c>false</c>.
		/// </value>
		public bool IsVisible {
			get {
				EnsureNotDisposed();
				return isVisible;
			}
			set {
				EnsureNotDisposed();
				isVisible = value;
			}
		}

		/// <summary>
		/// Gets the actual file system node.
		/// </summary>
		/// <value>
		/// The node.
		/// </value>
		public FileSystemNode Node {
			get {
				EnsureNotDisposed();
				return node;
			}
		}

		/// <summary>
		/// Gets this node's path.
		/// </summary>
		/// <value>
		/// This node's path.
		/// </value>
		public string Path {
			get {
				EnsureNotDisposed();
				return path;
			}
		}

		/// <summary>
		/// Gets or sets the content stream (file data).
		/// </summary>
		/// <value>
		/// The content stream.
		/// </value>
		public Stream Content {
			get {
				EnsureNotDisposed();
				// Reading Content creates an empty ContentStream on first use, so reading it is
				// never null and makes IsContentAvailable true.
				if (this.content == null) {
					this.content = new ContentStream();
				}
				return content;
			}
			set {
				EnsureNotDisposed();

				// Assigning the current stream again returns early; the old stream is never
				// disposed when a new one replaces it.
				if (object.ReferenceEquals(value, content))
					return;

				this.content = value;
			}
		}

		/// <summary>
		/// Determines whether a <see cref="Content" /> stream has been assigned.
		/// </summary>
		/// <returns>
		/// <c>true</c> if there's some content; otherwise, <c>false</c>.
		/// </returns>
		public bool IsContentAvailable {
			get {
				// This reads the field directly, so it neither creates a stream nor checks for
				// disposal.
				return (this.content != null);
			}
		}

		/// <summary>
		/// Determines whether this node has a parent node.
		/// </summary>
		/// <returns>
		/// <c>true</c> if this node has parent; otherwise, <c>false</c>.
		/// </returns>
		public bool HasParent() {
			return Node.hasParent;
		}

		/// <summary>
		/// Determines whether this node contains some child nodes.
		/// </summary>
		/// <value>
		/// <c>true</c> if this node contains any <see cref="ChildNodes" />; otherwise, <c>false</c>.
		/// </value>
		public bool HasAnyChildNodes {
			get {
				EnsureNotDisposed();
				// This checks the field first so that asking does not create an empty child list.
				return (this.childNodes != null && ChildNodes.Count > 0);
			}
		}

		/// <summary>
		/// Gets or sets this node's time info (creation time, last access time, last write time).
		/// </summary>
		/// <value>
		/// This node's time info (creation time, last access time, last write time).
		/// </value>
		public NodeTimeInfo TimeInfo {
			get {
				EnsureNotDisposed();
				return timeInfo;
			}
			set {
				EnsureNotDisposed();
				timeInfo = value;
			}
		}

		/// <summary>
		/// Gets the custom meta data.
		/// </summary>
		/// <value>
		/// The custom meta data.
		/// </value>
		public UserData UserData {
			get {
				EnsureNotDisposed();
				if (this.userData == null)
					this.userData = new UserData();

				return userData;
			}
		}

		/// <summary>
		/// Gets this node's child nodes.
		/// </summary>
		/// <value>
		/// This node's child nodes.
		/// </value>
		public List<AbstractNode> ChildNodes {
			get {
				EnsureNotDisposed();
				if (this.childNodes == null)
					this.childNodes = new List<AbstractNode>();

				return childNodes;
			}
		}

		/// <summary>
		/// Creates a "clone" of this <see cref="AbstractNode" /> for another file system node and hands the content over to it.
		/// </summary>
		/// <param name="fileSystemNode">The file system node.</param>
		/// <param name="isVisible">if set to <c>true</c> [is visible].</param>
		/// <returns>
		/// A <see cref="AbstractNode" />.
		/// </returns>
		public AbstractNode MakeCopy(FileSystemNode fileSystemNode, bool isVisible = true) {
			// The copy starts with no children; CopySubtree fills them in.
			AbstractNode abstractNode = new AbstractNode(fileSystemNode, isVisible);
			abstractNode.attrs = attrs;

			abstractNode.timeInfo = timeInfo;
			// User data is shared by reference, not duplicated.
			abstractNode.userData = userData;
			abstractNode.content = content;

			// Ownership of the stream passes to the copy, so disposing this node afterwards leaves
			// the copy's content open.
			content = null;

			return abstractNode;
		}

		/// <summary>
		/// Disposes this <see cref="AbstractNode" />.
		/// </summary>
		public void Dispose() {
			if (disposed)
				return;

			// Disposed is set only after cleanup, so if Dispose(true) throws, a later call
			// retries.
			Dispose(true);
			disposed = true;
		}

		public void CopyFrom(Stream s) {
			var newStream = new ContentStream();
			var oldStream = s;

			// The source is read from its current position to its end, and the new stream is
			// rewound so the next reader starts at the beginning.
			oldStream.CopyTo(newStream);
			newStream.Position = 0;

			Content = newStream;
		}

		/// <summary>
		/// "Standardizes" a specified path.
		/// </summary>
		/// <param name="path" />
		/// <returns>
		/// The standardized path.
		/// </returns>
		public static string GetStandardizedPath(FileSystemPath path) {
			return PathOperations.UnixPath2RFS(path.value);
		}

		#region IDisposable implementation

		/// <exclude />
		protected virtual void Dispose(bool managed) {
			// Only the content stream is released; children and user data are left alone.
			if (!managed)
				return;

			if (content != null)
				content.Dispose();
		}

		private void EnsureNotDisposed() {
			if (disposed) {
				throw new ObjectDisposedException(GetType().FullName);
			}
		}
		#endregion
	}
}
