/*
 * Keeps an in-memory tree node that copies its attributes and time info from a ghsrh node when
 * built, and takes its fixed key from that node's cwevv path. The content stream, the extra data
 * and the child list are each created only when first read. TransferTo moves the content stream to
 * a new node for another source and leaves this node without content. Dispose closes only the
 * content stream, and afterwards most members throw ObjectDisposedException.
 */
using Rebex.IO.FileSystem;
using System.Collections.Generic;
using System.IO;
using System;

namespace aymjo {
	class MemoryFileNode:IDisposable {
		bool disposed;

		qgalv extra;

		Stream content;

		readonly ghsrh source;

		bool enabled;

		NodeAttributes attributes;

		NodeTimeInfo timeInfo;

		readonly string key;

		List<MemoryFileNode> children;

		public MemoryFileNode(ghsrh node, bool isEnabled = true) {
			source = node;
			enabled = isEnabled;
			timeInfo = node.rmved;
			attributes = node.fjpyn;
			key = GetKey(source.cwevv);
			children = null;
		}

		public NodeAttributes Attributes {
			get {
				ThrowIfDisposed();
				return attributes;
			}
			set {
				ThrowIfDisposed();
				attributes = value;
			}
		}

		public bool Enabled {
			get {
				ThrowIfDisposed();
				return enabled;
			}
			set {
				ThrowIfDisposed();
				enabled = value;
			}
		}

		public ghsrh Source {
			get {
				ThrowIfDisposed();
				return source;
			}
		}

		public string Key {
			get {
				ThrowIfDisposed();
				return key;
			}
		}

		public Stream Content {
			get {
				ThrowIfDisposed();
				// Reading Content creates an empty efuag stream, so any read makes HasContent
				// true.
				if (content == null) {
					content = new efuag();
				}
				return content;
			}
			set {
				ThrowIfDisposed();
				// Compares references only; the replaced stream is not disposed here.
				if ((object)value != (object)content) {
					content = value;
				}
			}
		}

		/// <summary>
		/// Reads the field instead of Content, so it creates no stream and skips the disposal
		/// check.
		/// </summary>
		public bool HasContent => content != null;

		public bool IsSourceFlagged() {
			return Source.qidfh;
		}

		public bool HasChildren {
			get {
				ThrowIfDisposed();
				// Tests the field first so that the question alone does not create an empty list.
				return children != null && Children.Count > 0;
			}
		}

		public NodeTimeInfo TimeInfo {
			get {
				ThrowIfDisposed();
				return timeInfo;
			}
			set {
				ThrowIfDisposed();
				timeInfo = value;
			}
		}

		public qgalv Extra {
			get {
				ThrowIfDisposed();
				if (extra == null) {
					extra = new qgalv();
				}
				return extra;
			}
		}

		public List<MemoryFileNode> Children {
			get {
				ThrowIfDisposed();
				if (children == null) {
					children = new List<MemoryFileNode>();
				}
				return children;
			}
		}

		public MemoryFileNode TransferTo(ghsrh node, bool isEnabled = true) {
			// The new node shares this node's extra object and takes over its content stream, but
			// the child list is not carried over.
			MemoryFileNode target = new MemoryFileNode(node, isEnabled) {
				attributes = attributes,
				timeInfo = timeInfo,
				extra = extra,
				content = content
			};
			// With content cleared, disposing this node later leaves the moved stream open for the
			// target.
			content = null;
			return target;
		}

		public void Dispose() {
			if (disposed) {
				return;
			}
			Dispose(true);
			disposed = true;
		}

		public void SetContent(Stream input) {
			// Copies input from its current position and rewinds the copy so readers start at byte
			// 0; input itself stays open.
			efuag k = new efuag();
			input.CopyTo(k);
			k.Position = 0L;
			Content = k;
		}

		public static string GetKey(wqmsy path) {
			return hkvtd.vbsiq(path.pxgkx);
		}

		protected virtual void Dispose(bool disposing) {
			if (disposing && content != null) {
				content.Dispose();
			}
		}

		void ThrowIfDisposed() {
			if (!disposed) {
				return;
			}
			throw new ObjectDisposedException(GetType().FullName);
		}
	}
}
