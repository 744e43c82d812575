using Rebex.IO.FileSystem;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Rebex.IO.FileSystem.Internal
{
	/// <summary>
	/// Represents detached node.
	/// </summary>
	internal class DetachedNode : HN
	{
		#region fields
		private readonly RN fullPath;
		private readonly Rebex.IO.FileSystem.NodeType fileSystemNodeType;
		private readonly NodeTimeInfo nodeTimeInfo;
		#endregion

		#region constructors
		public DetachedNode(RN fullPath, Rebex.IO.FileSystem.NodeType fileSystemNodeType)
		{
			// Only the path is required; the node type is stored as given.
			if (RN.ZZ(fullPath, null))
			{
				throw new ArgumentNullException("fullPath");
			}

			this.fullPath = fullPath;
			this.fileSystemNodeType = fileSystemNodeType;
			// A detached node reports normal attributes, no timestamps, a length of zero and is
			// not marked deleted.
			this.Attributes = new NodeAttributes(System.IO.FileAttributes.Normal);
			this.nodeTimeInfo = new NodeTimeInfo(null, null, null);
			this.IsDeleted = false;
			this.Length = 0;
			this.ExtendedProperties = new EN();
		}
		#endregion

		#region IEnumerable
		public IEnumerator<HN> GetEnumerator()
		{
			// Enumeration is always empty, so it never throws, unlike the node operations below.
			return this.SG().GetEnumerator();
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}
		#endregion

		#region NodeBase properties
		/// <summary>
		/// Gets or sets reference to the type-specific <see cref="IN"/> instance implementing the filesystem that the node belongs to. May be <c>null</c> if the node is not attached to a filesystem node tree.
		/// </summary>
		public IN FileSystemProvider { get; set; }

		/// <summary>
		/// Name without path.
		/// </summary>
		public string NG
		{
			get
			{
				return this.fullPath.WE;
			}
		}

		/// <summary>
		/// Gets segment of the path without the current node.
		/// </summary>
		public string MG
		{
			get
			{
				return this.fullPath.UE;
			}
		}

		/// <summary>
		/// Gets path up to and including the name of the current node.
		/// </summary>
		public string YG
		{
			get
			{
				return this.fullPath.SE;
			}
		}

		/// <summary>
		/// Gets path of the current node including its name.
		/// </summary>
		public RN UG
		{
			get
			{
				return this.fullPath;
			}
		}

		/// <summary>
		/// Node type
		/// </summary>
		public NodeType IG
		{
			get
			{
				return this.fileSystemNodeType;
			}
		}

		/// <summary>
		/// Reference to the node this node is a child child of. May be <c>null</c> for the root node of a file system.
		/// </summary>
		public HN ParentNode { get; set; }

		/// <summary>
		/// Gets a value indicating whether the node is a directory.
		/// </summary>
		public bool HG
		{
			get
			{
				return this.fileSystemNodeType == Rebex.IO.FileSystem.NodeType.Directory;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the current directory is a root directory within the file system it belongs to. May be set to <c>true</c> even if the node is not attached to a file system itself.
		/// </summary>
		public bool IsRootDirectory { get; set; }

		/// <summary>
		/// Gets a value indicating whether the node is a file.
		/// </summary>
		public bool XG
		{
			get
			{
				return this.fileSystemNodeType == Rebex.IO.FileSystem.NodeType.File;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the node is a symbolic link.
		/// </summary>
		public bool FG
		{
			get
			{
				return this.fileSystemNodeType == Rebex.IO.FileSystem.NodeType.Symlink;
			}
		}

		/// <summary>
		/// Gets or sets length of the content of the node using the bytes as UoM.
		/// </summary>
		public long Length { get; set; }

		/// <summary>
		/// Gets or sets attributes of the current node.
		/// </summary>
		public NodeAttributes Attributes { get; set; }

		/// <summary>
		/// Gets date and time information related to nodes file system entry.
		/// </summary>
		public NodeTimeInfo KG
		{
			get
			{
				return this.nodeTimeInfo;
			}
		}

		/// <summary>
		/// Gets or sets value indicating whether the node has been deleted and no longer exists in the file system it belonged to (<c>true</c>) or if the node belongs to some filesystem still. May be <c>false</c> if the node is not attached to a file system node tree.
		/// </summary>
		public bool IsDeleted { get; set; }

		/// <summary>
		/// Gets or sets the context - the state associated with the current node instance itself.
		/// </summary>
		public object Context { get; set; }
		#endregion NodeBase properties

		#region HN members
		/// <summary>
		/// Provides enumerable of subnodes; always empty for a detached node.
		/// </summary>
		public IEnumerable<HN> SG()
		{
			return Enumerable.Empty<HN>();
		}

		/// <summary>
		/// Gets filtered enumeration of all subnodes.
		/// </summary>
		/// <param name="type">The type of subnodes to include in the collection.</param>
		/// <returns>The collection of all subnodes of the given type.</returns>
		public IEnumerable<HN> SG(NodeType type)
		{
			// The type filter is ignored because there are never any subnodes.
			return this.SG();
		}

		/// <summary>
		/// Gets content of the node.
		/// </summary>
		/// <param name="flags">Flags defining various qualities of the stream to be returned - such as read-only, read-write access; buffered access; etc.</param>
		/// <seealso cref="NodeContentParameters"/>
		public NodeContent QG(NodeContentParameters flags)
		{
			// Every content, change and clone operation throws DetachedNodeException, because a
			// detached path has no backing node.
			throw new DetachedNodeException();
		}

		/// <summary>
		/// Clones this node.
		/// </summary>
		/// <returns>Cloned node</returns>
		public HN WG()
		{
			throw new DetachedNodeException();
		}

		/// <summary>
		/// Creates this node.
		/// </summary>
		public HN AG()
		{
			throw new DetachedNodeException();
		}

		/// <summary>
		/// Changes node name. Used internally.
		/// </summary>
		/// <param name="newName">New node name.</param>
		public HN LG(string newName)
		{
			throw new DetachedNodeException();
		}

		/// <summary>
		/// Changes node parent directory. Used internally.
		/// </summary>
		/// <param name="newParent">New parent directory.</param>
		public HN OG(HN newParent)
		{
			throw new DetachedNodeException();
		}

		/// <summary>
		/// Clones the current node at a new location.
		/// </summary>
		/// <param name="newPath">New location.</param>
		/// <returns>Cloned node</returns>
		public HN DG(HN newPath)
		{
			throw new DetachedNodeException();
		}

		/// <summary>
		/// Changes node content.
		/// Used for creation.
		/// </summary>
		/// <param name="newContent">New node content.</param>
		public HN CG(NodeContent newContent)
		{
			throw new DetachedNodeException();
		}

		/// <summary>
		/// Writes node attributes.
		/// </summary>
		public HN TG(NodeAttributes newAttributes)
		{
			throw new DetachedNodeException();
		}

		/// <summary>
		/// Writes node date and time information.
		/// </summary>
		public HN VG(NodeTimeInfo timeInfo)
		{
			throw new DetachedNodeException();
		}

		public bool RG()
		{
			// This check throws as well, so link resolution that reaches a detached node fails
			// with this exception instead of returning false.
			throw new DetachedNodeException();
		}

		public HN JG(XN mutableChildCreateAction)
		{
			throw new DetachedNodeException();
		}

		/// <summary>
		/// Determines whether the tree of nodes the current node is related to is enumerated upon the condition provided.
		/// </summary>
		/// <param name="condition">Delegate providing condition to be evaluated on the node tree.</param>
		/// <returns><c>true</c> if the node tree is enumerated up to the condition provided, <c>false</c> otherwise.</returns>
		public bool BG(Func<HN, bool> condition)
		{
			throw new DetachedNodeException();
		}

		/// <summary>
		/// Properties provided by external providers.
		/// </summary>
		public EN ExtendedProperties { get; private set; }
		#endregion HN members
	}
}
