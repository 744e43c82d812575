/*
 * Represents a childless node whose path and type are fixed at construction, while its parent,
 * container, load state, length, attributes, read-only flag and load context can be set freely.
 * Type tests compare the stored NodeType, and name and path properties are read from the
 * VfsNodePath. Enumeration yields nothing. Every content, structure or metadata-changing method
 * throws VfsNotSupportedException, so the node can describe an entry but not act on it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Rebex.IO.FileSystem
{
	internal class VfsNodeBase : VfsNode, IEnumerable<VfsNode>, System.Collections.IEnumerable
	{
		readonly VfsNodePath _path;
		readonly NodeType _type;
		readonly NodeTimeInfo _time;
		readonly VfsNodeRecursionPolicy _recPolicy;

		VfsTreeContainer _container;
		VfsNode _parent;
		bool _isLoaded;
		long _contentLength;
		NodeAttributes _attributes;
		bool _readOnly;
		object _loadContext;

		/// <summary>
		/// Throws ArgumentNullException for a null path. Otherwise the node starts with Normal
		/// attributes, a time info of three nulls, zero length, not read-only, and a fresh
		/// recursion policy.
		/// </summary>
		public VfsNodeBase(VfsNodePath fullPath, NodeType type)
		{
			if (fullPath == null)
				throw new ArgumentNullException("fullPath");

			_path = fullPath;
			_type = type;

			_attributes = new NodeAttributes(FileAttributes.Normal);
			_time = new NodeTimeInfo(null, null, null);

			_readOnly = false;
			_contentLength = 0;
			_recPolicy = new VfsNodeRecursionPolicy();
		}

		#region IEnumerable<> implementation

		/// <summary>
		/// Enumerating the node walks GetNodes, which is always empty, so a foreach over it runs
		/// zero times.
		/// </summary>
		public IEnumerator<VfsNode> GetEnumerator()
		{
			return GetNodes().GetEnumerator();
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}

		#endregion

		public VfsTreeContainer Container
		{
			get { return _container; }
			set { _container = value; }
		}

		// VfsNode properties

		public string Name
		{
			get { return _path.Name; }
		}

		public string FullPath
		{
			get { return _path.FullPath; }
		}

		public string FullDirPath
		{
			get { return _path.FullDirPath; }
		}

		public VfsNodePath VfsNodePath
		{
			get { return _path; }
		}

		public NodeType NodeType
		{
			get { return _type; }
		}

		public VfsNode Parent
		{
			get { return _parent; }
			set { _parent = value; }
		}

		public bool IsDirectory
		{
			// IsDirectory, IsFile and IsMountPoint each test _type, so at most one of them is true
			// for a node.
			get { return _type == NodeType.Directory; }
		}

		public bool IsLoaded
		{
			get { return _isLoaded; }
			set { _isLoaded = value; }
		}

		public bool IsFile
		{
			get { return _type == NodeType.File; }
		}

		/// <summary>
		/// This is a stored flag only; it is independent of the ReadOnly bit in Attributes, since
		/// neither setter touches the other.
		/// </summary>
		public bool IsReadOnly
		{
			get
			{
				return _readOnly;
			}
			set
			{
				_readOnly = value;
			}
		}

		public bool IsMountPoint
		{
			get { return _type == NodeType.MountPoint; }
		}

		public long ContentLength
		{
			get { return _contentLength; }
			set { _contentLength = value; }
		}

		/// <summary>
		/// Gets node attributes.
		/// </summary>
		public NodeAttributes Attributes
		{
			get { return _attributes; }
			set { _attributes = value; }
		}

		/// <summary>
		/// TimeInfo has no setter and SetTimeInfo throws, so the instance built in the constructor
		/// stays referenced for the node's life.
		/// </summary>
		public NodeTimeInfo TimeInfo
		{
			get { return _time; }
		}

		public object LoadContext
		{
			get { return _loadContext; }
			set { _loadContext = value; }
		}

		public IEnumerable<VfsNode> GetNodes()
		{
			return Enumerable.Empty<VfsNode>();
		}

		/// <summary>
		/// The type filter is ignored; the result is empty for any type.
		/// </summary>
		public IEnumerable<VfsNode> GetNodes(NodeType type)
		{
			return GetNodes();
		}

		// Methods

		public NodeContent Open(NodeContentParameters contentParameters)
		{
			throw new VfsNotSupportedException();
		}

		public VfsNode CreateFile()
		{
			throw new VfsNotSupportedException();
		}

		public VfsNode CreateDirectory()
		{
			throw new VfsNotSupportedException();
		}

		public VfsNode CreateDirectory(string name)
		{
			throw new VfsNotSupportedException();
		}

		public VfsNode CopyTo(VfsNode newParent)
		{
			throw new VfsNotSupportedException();
		}

		public VfsNode MoveTo(VfsNode newParent)
		{
			throw new VfsNotSupportedException();
		}

		public VfsNode SetContent(NodeContent content)
		{
			throw new VfsNotSupportedException();
		}

		public VfsNode SetAttributes(NodeAttributes attributes)
		{
			throw new VfsNotSupportedException();
		}

		public VfsNode SetTimeInfo(NodeTimeInfo nodeTimeInfo)
		{
			throw new VfsNotSupportedException();
		}

		public bool Delete()
		{
			throw new VfsNotSupportedException();
		}

		public VfsNode AsStatic(VfsNodeFilter filter)
		{
			throw new VfsNotSupportedException();
		}

		/// <summary>
		/// Throws rather than returning false, so callers cannot use the return value to detect
		/// that loading is unsupported.
		/// </summary>
		public bool TryLoadNodes(Func<VfsNode, bool> filter)
		{
			throw new VfsNotSupportedException();
		}

		public VfsNodeRecursionPolicy RecursionPolicy
		{
			get { return _recPolicy; }
		}
	}
}
