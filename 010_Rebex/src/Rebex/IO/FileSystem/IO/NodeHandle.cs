#define TRACE
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Security.AccessControl;
using Rebex.IO.FileSystem.Internal;
using Rebex.Utils;
using Path = System.IO.Path;

namespace Rebex.IO.FileSystem.IO
{
	/// <summary>
	/// Base class for file and directory handles with metadata related properties and methods.
	/// </summary>
	internal abstract class NodeHandle
	{
		/// <summary>
		/// Node instance - can be null - for delayed evaluation.
		/// </summary>
		protected InternalNode m_Node;

		/// <summary>
		/// Node path.
		/// </summary>
		protected InternalPath m_Path;

		/// <summary>
		/// Node path given at construction.
		/// </summary>
		protected InternalPath m_OriginalPath;

		protected NodeHandle(InternalNode node)
		{
			if (node == null) throw new ArgumentNullException("node");

			m_Node = node;
			m_OriginalPath = m_Path = node.Path;
		}

		protected NodeHandle(string path)
		{
			FileSystemPathUtils.ValidatePath(path);

			m_OriginalPath = m_Path = InternalPath.Parse(path);
		}

		/// <summary>
		/// Gets or sets file attributes
		/// </summary>
		/// <symbol>O(1)</symbol>
		public FileAttributes Attributes
		{
			get
			{
				EnsureNodeValid();
				// The attribute getter resolves the node from the path and throws
				// FileNotFoundException if it cannot be found.
				return m_Node.Attributes.FileAttributes;
			}
			set
			{
				EnsureNodeValid();
				// The node returned by SetAttributes replaces the cached one, so later reads see
				// the new attributes.
				m_Node = m_Node.SetAttributes(new NodeAttributes(value));
			}
		}
		/// <summary>
		/// Gets or sets the creation time of the current file or directory.
		/// </summary>
		/// <value>The creation date and time of the current file or directory.</value>
		/// <symbol>O(1)</symbol>
		public DateTime CreationTime
		{
			get
			{
				// Time properties go through the path, not the cached node, so they work before
				// the node is resolved.
				return FileSystemPathUtils.GetCreationTime(m_Path.FullPath);
			}
			set
			{
				FileSystemPathUtils.SetCreationTime(m_Path.FullPath, value);
			}
		}
		/// <summary>
		/// Gets or sets the time the current file or directory was last accessed.
		/// </summary>
		/// <value>The time that the current file or directory was last accessed.</value>
		/// <symbol>O(1)</symbol>
		public DateTime LastAccessTime
		{
			get
			{
				return FileSystemPathUtils.GetLastAccessTime(m_Path.FullPath);
			}
			set
			{
				FileSystemPathUtils.SetLastAccessTime(m_Path.FullPath, value);
			}
		}
		/// <summary>
		/// Checks existence of node - which matches its internal path or internal path expects node existence.
		/// </summary>
		/// <value>True if node exists, otherwise false.</value>
		/// <symbol>O(1)</symbol>
		public bool Exists
		{
			get
			{
				// A node given at construction is checked directly; a path-only handle resolves
				// its node first.
				if (m_Node != null) return m_Node.CheckExists();

				try
				{
					EnsureNodeValid();
				}
				catch (FileNotFoundException)
				{
					// A failed lookup means the node does not exist, so false is returned instead
					// of throwing.
					return false;
				}

				return m_Node.CheckExists();
			}
		}
		/// <summary>
		/// Returns the name of the file/folder.
		/// </summary>
		/// <value>A string containing the name of current file/folder.</value>
		/// <symbol>O(1)</symbol>
		public string Name
		{
			get { return m_Path.Name; }
		}
		/// <summary>
		/// Returns full path to file/folder including its name.
		/// </summary>
		/// <value>A string containing the fully qualified path to current file/folder.</value>
		/// <symbol>O(1)</symbol>
		public string FullPath
		{
			get { return m_Path.FullPath; }
		}
		/// <summary>
		/// Gets or sets the UTC date/time when this file or directory have been changed.
		/// </summary>
		/// <value>The UTC date/time of the last write of this file or directory.</value>
		/// <symbol>O(1)</symbol>
		public DateTime LastWriteTimeUtc
		{
			get
			{
				return FileSystemPathUtils.GetLastWriteTimeUtc(m_Path.FullPath);
			}
			set
			{
				FileSystemPathUtils.SetLastWriteTimeUtc(m_Path.FullPath, value);
			}
		}
		/// <summary>
		/// Gets or sets the last time this file or directory was accessed.
		/// </summary>
		/// <value>The UTC date/time of the last access of this file or directory.</value>
		/// <symbol>O(1)</symbol>
		public DateTime LastAccessTimeUtc
		{
			get
			{
				return FileSystemPathUtils.GetLastAccessTimeUtc(m_Path.FullPath);
			}
			set
			{
				FileSystemPathUtils.SetLastAccessTimeUtc(m_Path.FullPath, value);
			}
		}
		/// <summary> Gets or sets the UTC creation date and time of this file or directory. </summary>
		/// <value>The UTC creation date and time of this file or directory.</value>
		/// <symbol>O(1)</symbol>
		public DateTime CreationTimeUtc
		{
			get
			{
				return FileSystemPathUtils.GetCreationTimeUtc(m_Path.FullPath);
			}
			set
			{
				FileSystemPathUtils.SetCreationTimeUtc(m_Path.FullPath, value);
			}
		}
		/// <summary>
		/// Gets or sets the time when this file or directory have been changed.
		/// </summary>
		/// <value>The date/time of the last write of this file or directory.</value>
		/// <symbol>O(1)</symbol>
		public DateTime LastWriteTime
		{
			get
			{
				return FileSystemPathUtils.GetLastWriteTime(m_Path.FullPath);
			}
			set
			{
				FileSystemPathUtils.SetLastWriteTime(m_Path.FullPath, value);
			}
		}
		/// <summary> Gets full name of parent directory. </summary>
		/// <value>The full path of the parent directory.</value>
		/// <symbol>O(1)</symbol>
		public string Parent
		{
			get
			{
				return m_Path.ParentPath;
			}
		}

		/// <summary>
		/// Closes the handle; no resources are held.
		/// </summary>
		public void Close()
		{
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj)) return false;
			if (ReferenceEquals(this, obj)) return true;

			var node = obj as NodeHandle;
			if (node != null)
				return PathEquals(node);

			return false;
		}

		public override int GetHashCode()
		{
			// Matching PathEquals, two handles with the same path are equal whatever their node.
			return StringComparer.OrdinalIgnoreCase.GetHashCode(FullPath);
		}

		public override string ToString()
		{
			return m_Path.FullPath;
		}

		#region Private utility methods

		/// <summary>
		/// Returns true if node paths are equal.
		/// </summary>
		protected bool PathEquals(NodeHandle other)
		{
			// Paths are compared with ordinal ignore-case, so handles whose paths differ only in
			// letter case are equal.
			return other.FullPath.Equals(FullPath, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Throws exception if not exists
		/// </summary>
		protected void EnsureNodeValid()
		{
			if (m_Node != null) return;

			try
			{
				// The node is looked up once and cached; later calls return at once even if the
				// node has since been deleted.
				m_Node = FileSystemMarshall.GetNode(m_Path);
			}
			catch (Exception e)
			{
				System.Diagnostics.Trace.WriteLine(e);
				// Every lookup failure is traced and then thrown again as FileNotFoundException,
				// which Exists relies on to return false.
				throw new FileNotFoundException(m_Path.FullPath);
			}
		}

		#endregion
	}
}
