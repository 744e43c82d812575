/*
 * Represents a directory node in the virtual file system. Listing children and inserting them is
 * delegated to the node's provider, with results filtered by node type. A child can be added only
 * while it is detached, meaning its parent is still the shared root placeholder. The node can also
 * rebuild itself under another parent with the same metadata when the base class cannot reattach
 * it in place.
 */
#region  Using 

using System;
using System.Collections.Generic;

using Rebex.IO;
using Rebex.IO.FileSystem;

#endregion

namespace Rebex.V
{
	internal class VfsDirectoryNode : VirtualNodeBase, IDirectory
	{
		public const string AlreadyHasParentMessage = "The node already has an existing parent  - ";

		#region  VfsDirectoryNode 
		public VfsDirectoryNode(string name, IDirectory parentNode = null, IVirtualFileSystemProvider fsProvider = null, NodeAttributes attributes = null, bool isRootDirectory = false, NodeTimeInfo nodeTimeInfo = null, object context = null)
			: base(name, NodeType.Directory, parentNode, fsProvider, attributes, isRootDirectory, nodeTimeInfo, context)
		{
		}
		#endregion


		#region IDirectory
		public IEnumerable<IDirectory> GetChildDirectories()
		{
			return FsProvider.GetChildNodes<IDirectory>(this, NodeType.Directory);
		}

		public IEnumerable<IFile> GetChildFiles()
		{
			return FsProvider.GetChildNodes<IFile>(this, NodeType.File);
		}


		public virtual IVfsNode AddChild(IVfsNode newNode)
		{
			if (newNode == null)
			{
				throw new ArgumentNullException(nameof(newNode));
			}

			// A parent other than the shared root placeholder means the node already belongs to a
			// tree, so it is rejected and its name is added to the message.
			if (!object.ReferenceEquals(newNode.Parent, VfsRootNode.Singleton))
			{
				throw new FileSystemException(AlreadyHasParentMessage + newNode.Name);
			}

			return FsProvider.SubmitChildNode(this, newNode);
		}
		#endregion

		public IVirtualFileSystemProvider CreateFileSystemProvider()
		{
			var factory = new InstanceFactory();
			// Passes the single shared ProviderTag instance to the factory on every call.
			return new DirectoryFileSystemProvider(this, factory.Wrap<ProviderTag>(ProviderTag.Instance));
		}

		/// <summary>
		/// Reads Attributes and TimeInfo through the current snapshot, so the copy carries the
		/// values visible at this moment rather than the original constructor arguments.
		/// </summary>
		protected override IVfsNode CreateNewNodeFromThis(IDirectory parent)
		{
			return new VfsDirectoryNode(Name, parent, FsProvider, Attributes, IsRootDirectory, TimeInfo, Context);
		}

		private class ProviderTag
		{
			public static readonly ProviderTag Instance = new ProviderTag();
		}
	}
}
